using UnityEngine;

/// <summary>
/// The saved-songs panel. Each slot's play button replays its slot through
/// TablaController.getalldata; CloseClick shows them all again.
/// </summary>
public class SavedSoundsHolder : MonoBehaviour {

    public GameObject[] playButtons;

    public static SavedSoundsHolder mee;

    void Start () {
        mee = this;
    }

    public void ActiveAllSoundPlayButtons()
    {
        foreach (GameObject play in playButtons)
        {
            play.SetActive(true);
        }
    }
}
