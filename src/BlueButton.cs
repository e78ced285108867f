/*
 * Plays its sound on press when TablaController allows drum clicks and, while recording, logs clip
 * number 9 with the delay since the last hit.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class BlueButton: MonoBehaviour ,IPointerDownHandler{
	AudioSource myAudioSource1;
	public int clickValue;
	public static BlueButton mee;

	public  AudioClip whiteSound;


	void Start()
	{	

		mee = this;
		myAudioSource1 = GetComponent <AudioSource>();

	}

	public void BlueBtnClick(){
		myAudioSource1.Play ();


}
	public void OnPointerDown (PointerEventData eventData) {
		Debug.Log ("pointerdown");
		if (TablaController.mee.clickOnDrums) {
			BlueBtnClick ();
			if (TablaController.mee.iRecord) {
				TablaController.mee.presentClipNum = 9;
				TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
				TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
				// Resetting the delay makes the next recorded delay count from this hit.
				TablaController.mee.delayValue = 0;
			}
		}
	}

}
