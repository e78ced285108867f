// Plain stand-in for the cross-promotion buttons service: prints when it is asked to hide them.
using UnityEngine;

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;

	void Awake ()
	{
		mee = this;
	}

	public void HideButtons ()
	{
		Debug.Log ("[plus] HideButtons");
	}
}
