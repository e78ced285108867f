/// <summary>
/// PlayerPrefs keys that the push notifications write to.
/// </summary>
public class GlobalVariables
{
	public static string sTotalCoinsAvaliable = "TotalCoinsAvaliable";
	public static string sTrainsUnlockedString = "TrainsUnlockedString";
}
