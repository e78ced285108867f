// Plain stand-in for the share service: prints what it would share.
using UnityEngine;

public class FBMainMenu
{
	public static FBMainMenu Instance = new FBMainMenu ();

	public void ShareLevelCompleteNormal ()
	{
		Debug.Log ("[share] ShareLevelCompleteNormal");
	}

	public void ShareLevelComplete ()
	{
		Debug.Log ("[share] ShareLevelComplete");
	}
}
