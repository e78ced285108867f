/*
 * Holds static strings shared across the game, mostly fixed key names set once here. The
 * component's only behaviour is a log message when it starts.
 */
using UnityEngine;


public class GameEnums : MonoBehaviour
{
	public	static	string sv_LoadScene;
	public static string isTutorialStr = "isTutorial";
	public static string IsTutorialInt = "IsTutorialInt";
	public static string showHandInt = "isShowHand";
	public static string Rateme  = "Rateme";
	public static string Fconnect  = "Fconnect";
	public static string Fshare  = "Fshare";
	/// <summary>
	/// Like sv_LoadScene, it has no initializer, so it stays null until other code assigns it.
	/// </summary>
	public static string AudioSave ;
	public static string pagecount  =	"pagecount";
	public	static string Tabla2		= "tabla2";
	public	static string Tabla3		= "tabla3";
	public	static string Tabla4		= "tabla4";

	void Start ()
	{
		Debug.Log ("gameenum");
	}
}
