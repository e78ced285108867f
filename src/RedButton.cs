/*
 * A drum pad that plays its AudioSource on pointer down, only while
 * TablaController.mee.clickOnDrums is set; while recording, it logs clip 7 with the delay since
 * the previous hit and resets that delay to 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;


public class RedButton: MonoBehaviour ,IPointerDownHandler{
	AudioSource myAudioSource1;
	public static RedButton mee;


	void Start()
	{	

		mee = this;
		myAudioSource1 = GetComponent <AudioSource>();

	}

	public void RedBtnClick(){
		myAudioSource1.Play ();


}
	public void OnPointerDown (PointerEventData eventData) {
		Debug.Log ("pointerdown");
		if (TablaController.mee.clickOnDrums) {
			RedBtnClick ();
			if (TablaController.mee.iRecord) {
				// Clip number 7 identifies this pad in the recording.
				TablaController.mee.presentClipNum = 7;
				TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
				TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
				TablaController.mee.delayValue = 0;
			}
		}
	}

}
