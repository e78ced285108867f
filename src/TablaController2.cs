/*
 * Plays the second drum by distance instead of by collider name: Start measures the 2D distance
 * from this object to three ring markers, and Update sorts each new touch into the band it falls
 * in. Each band plays its clip on its own AudioSource and, while TablaController.mee is recording,
 * appends code 4, 5 or 6 and the frame gap to that controller's lists. Update reads
 * TablaController.mee every frame, so that component must have started first.
 */
using UnityEngine;

public class TablaController2 : MonoBehaviour {
	public static TablaController2 mee;
	public AudioSource audsrc;
	public AudioSource audsrc2;
	public AudioSource audsrc3;
	public AudioClip MidClip1;
	public AudioClip OuterClip1;
	public AudioClip ExternalClip1;

	public GameObject MidEnd;
	public GameObject OuterEnd;
	public GameObject ExtEnd;

	public GameObject TablaCap;

	private float ExternalDist;
	private float OuterDist;
	private float MidDist;

	/// <summary>
	/// The radii are measured in the xy plane, ignoring z, and are fixed here, so moving the
	/// markers later does not update them.
	/// </summary>
	void Start () {
		mee = this;
		Input.multiTouchEnabled = true;
		Vector2 joint_origin2D = new Vector2 (this.transform.position.x, this.transform.position.y);

		ExternalDist = Vector2.Distance (joint_origin2D, new Vector2 (ExtEnd.transform.position.x, ExtEnd.transform.position.y));

		OuterDist = Vector2.Distance (joint_origin2D, new Vector2 (OuterEnd.transform.position.x, OuterEnd.transform.position.y));

		MidDist = Vector2.Distance (joint_origin2D, new Vector2 (MidEnd.transform.position.x, MidEnd.transform.position.y));
	}
	void Update () {
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		if(TablaController.mee.clickOnDrums)
		{
			RaycastHit hit;

			Vector2 joint_origin2D = new Vector2 (this.transform.position.x, this.transform.position.y);

			// Bands: a distance between OuterDist and ExternalDist is external, between MidDist
			// and OuterDist is outer, and below MidDist is mid. A distance exactly equal to
			// ExternalDist, OuterDist or MidDist matches none of them, so only the release tween
			// runs.
			foreach (Touch touch in Input.touches) {
				Vector3 worldPoint = Camera.main.ScreenToWorldPoint (new Vector3 (touch.position.x, touch.position.y, 0));
				Vector2 v_touch2D = new Vector2 (worldPoint.x,worldPoint.y);
				float touchDist = Vector2.Distance (joint_origin2D, v_touch2D);

				if(touchDist<=ExternalDist)
				{
					if (touch.phase == TouchPhase.Began) {
						// The release is scheduled for any new touch inside the outer ring, before
						// its band is known.
						Invoke ("OnUp2", .05f);

						if(touchDist >OuterDist && touchDist < ExternalDist)
						{
							MouseDownAnim2 ();
							print("EXTERNAL");
							audsrc.clip = ExternalClip1;
							audsrc.Play ();
						
							// Same recording step as in TablaController: it appends the code and
							// the frames since the last hit, then resets the shared counter.
							if (TablaController.mee.iRecord) {
								TablaController.mee.presentClipNum = 4;
								TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
								TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
								TablaController.mee.delayValue = 0;
							}

						}

						if(touchDist>MidDist && touchDist <OuterDist)
						{
							MouseDownAnim2 ();
							print("OUTER");
							audsrc2.clip = OuterClip1;
							audsrc2.Play ();
						
							if (TablaController.mee.iRecord) {
								TablaController.mee.presentClipNum = 5;
								TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
								TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
								TablaController.mee.delayValue = 0;
							}
						}



						if(touchDist < MidDist)
						{
							MouseDownAnim2 ();
							print("MID");
							audsrc3.clip = MidClip1;
							audsrc3.Play ();
						
							if (TablaController.mee.iRecord) {
								TablaController.mee.presentClipNum = 6;
								TablaController.mee.adclip.Add (TablaController.mee.presentClipNum);
								TablaController.mee.adclipdelay.Add (TablaController.mee.delayValue);
								TablaController.mee.delayValue = 0;
							}
						}
					}
				}
			}
		}
	}

	public void OnUp2()
	{
		// Up scale of 0.9 on x and 1 on y, paired with the 0.88 and 0.98 press below; z is left
		// unchanged.
		iTween.ScaleTo(TablaCap.gameObject,iTween.Hash("x",.9f,"y",1f,"time",.01f,"easetype",iTween.EaseType.spring,"IgnoreTimeScale",true));
	}

	public void MouseDownAnim2()
	{
		iTween.ScaleTo(TablaCap.gameObject,iTween.Hash("x",.88,"y",.98,"time",.01f,"easetype",iTween.EaseType.spring));
	}
}
