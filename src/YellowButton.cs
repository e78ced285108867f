/*
 * Plays this object's AudioSource on pointer down, but only while TablaController.mee.clickOnDrums
 * is true. While iRecord is also true, it records clip number 10. The clip and the current
 * delayValue are appended together, so the two lists stay index-aligned.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class YellowButton : MonoBehaviour, IPointerDownHandler
{

    public AudioSource myAudioSource1;
    public int clickValue = 0;
    public static YellowButton mee;
    public AudioClip whiteSound;


    void Start()
    {
        mee = this;
        // Overwrites any Inspector value with this object's own AudioSource.
        myAudioSource1 = GetComponent<AudioSource>();
    }


    public void YellowBtnClick()
    {
        myAudioSource1.Play();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        Debug.Log("pointerdown");
		if (TablaController.mee.clickOnDrums) {
			YellowBtnClick ();
			if (TablaController.mee.iRecord) {
				TablaController.mee.presentClipNum = 10;
				TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
				TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
				TablaController.mee.delayValue = 0;
		
			}
		}

    }
}
