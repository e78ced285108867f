/*
 * Plays this object's AudioSource on pointer down, but only while TablaController.mee.clickOnDrums
 * is true. While iRecord is also true, it appends clip number 8 and the current delayValue to the
 * two lists and then zeroes delayValue.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class WhiteButton : MonoBehaviour, IPointerDownHandler
{

    public AudioSource myAudioSource1;
    public int clickValue = 0;
    public static WhiteButton mee;
    public AudioClip whiteSound;

	void Start()
	{
		mee = this;
		// Overwrites any Inspector value with this object's own AudioSource.
		myAudioSource1 = GetComponent<AudioSource>();
	}

	public void WhiteBtnClick()
	{
		myAudioSource1.Play();

	}

	public void OnPointerDown(PointerEventData eventData)
	{
		Debug.Log("pointerdown");
		if (TablaController.mee.clickOnDrums) {
			WhiteBtnClick ();
			if (TablaController.mee.iRecord) {
				TablaController.mee.presentClipNum = 8;
				TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
				TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
				TablaController.mee.delayValue = 0;

			}
		}
	}
}
