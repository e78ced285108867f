using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The pad sounds on pointer down rather than on click. While recording, it logs clip 11 with the
/// delay built up since the last hit, then restarts that delay from 0.
/// </summary>
public class OrangeButton : MonoBehaviour, IPointerDownHandler {

	AudioSource myAudioSource1;
	public static OrangeButton mee;

	// Use this for initialization
	void Start () {

		mee = this;
		myAudioSource1 = GetComponent<AudioSource>();

	}



	public void OrangeBtnClick () {
		myAudioSource1.Play();
	}

	public void OnPointerDown (PointerEventData eventData)
	{
		Debug.Log ("pointerdown");
		if (TablaController.mee.clickOnDrums) {
			OrangeBtnClick ();

			if (TablaController.mee.iRecord) {
				TablaController.mee.presentClipNum = 11;
				TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
				TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
				TablaController.mee.delayValue = 0;
			}
		}
	}


}
