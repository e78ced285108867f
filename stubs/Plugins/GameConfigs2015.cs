// Plain stand-in for the remote tester flag: an event that the player raises.
public class GameConfigs2015
{
	public delegate void TesterEvent (bool iam);

	public static event TesterEvent TesterEventIm;

	public static void RaiseTester (bool iam)
	{
		if (TesterEventIm != null)
			TesterEventIm (iam);
	}
}
