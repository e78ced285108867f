/*
 * Drum pad that plays its AudioSource on pointer down while TablaController allows drum input, and
 * during recording logs each hit in TablaController's clip and delay lists.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GreenButton : MonoBehaviour, IPointerDownHandler {

	AudioSource myAudioSource1;
	public int clickValue;
	public static GreenButton mee;
	public AudioClip whiteSound;

	// Use this for initialization
	void Start () {

		mee = this;
		myAudioSource1 = GetComponent<AudioSource>();

	}



	public void GreenBtnClick () {
		myAudioSource1.Play();
	}

	public void OnPointerDown (PointerEventData eventData)
	{
		Debug.Log ("pointerdown");
		if (TablaController.mee.clickOnDrums) {
			GreenBtnClick ();

			if (TablaController.mee.iRecord) {
				// Adds clip number 12 and the current delayValue as a pair, then zeroes delayValue
				// so the next hit's delay starts from zero.
				TablaController.mee.presentClipNum = 12;
				TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
				TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
				TablaController.mee.delayValue = 0;
			}
		}
	}


}
