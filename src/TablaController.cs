/*
 * Plays a two-drum tabla. Each new touch is raycast against named drum zones, which plays one of
 * six clips, squashes the matching cap with iTween and spawns a particle. Until the tutorial is
 * finished, the same touches instead step a guide hand through the six zones in a fixed order kept
 * in PlayerPrefs. While iRecord is set, Update counts frames in delayValue, and each hit appends a
 * clip code and its frame gap to adclip and adclipdelay; savedata stores these in one of ten
 * rotating slots. Playback repeats three steps: lessdelay loads a wait, delaydec counts it down
 * and Playaudio fires the entry.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class TablaController : MonoBehaviour {
	/// <summary>
	/// Set in Start; TablaController2 reaches the recording lists, flags and delayValue through
	/// this instance.
	/// </summary>
	public static TablaController mee = null;

	public AudioSource audsrc;
	public AudioSource audsrc2;
	public AudioSource audsrc3;
	public AudioSource audsrc4;
	public AudioSource audsrc5;
	public AudioSource audsrc6;

	public AudioClip MidClip;
	public AudioClip OuterClip;
	public AudioClip ExternalClip;
	public AudioClip MidClip1;
	public AudioClip OuterClip1;
	public AudioClip ExternalClip1;

	public GameObject MidEnd;
	public GameObject OuterEnd;
	public GameObject ExtEnd;

	public GameObject TablaCap;
	public GameObject TablaCap2;

	private float ExternalDist;
	private float OuterDist;
	private float MidDist;

	/// <summary>
	/// Code of the last recorded hit: 1 to 3 for External_1, Outer_1 and Mid_1, 4 to 6 for the
	/// second drum; Playaudio also maps 7 to 12 to the colored buttons.
	/// </summary>
	public int presentClipNum;

	public int audioValue;
	/// <summary>
	/// Frame counter with two roles: while recording it counts up the frames since the last hit,
	/// and during playback it holds the frames left before the next entry fires.
	/// </summary>
	public int delayValue;
	/// <summary>
	/// Index of the entry that Playaudio and lessdelay act on next; getalldata resets it to 0.
	/// </summary>
	public int playValue;
	public bool iRecord;
	public bool iPlay;
	public bool isaved;
	/// <summary>
	/// Parallel lists where adclip[i] is a clip code and adclipdelay[i] is the frames waited before
	/// it, so both must grow and clear together.
	/// </summary>
	public List<int> adclip=new List<int>();
	public List<int> adclipdelay =new List<int>();
	public GameObject recordBtn;
	/// <summary>
	/// Slot number of the most recent save, kept between 1 and 10 by savedata.
	/// </summary>
	public static int unitIndex;
	public bool clickOnDrums;
	public GameObject tutorialComplete;
	public GameObject hand;
	public int saveValue1;
	public int saveValue2;
	public int saveValue3;
	public int saveValue4;
	public int saveValue5;
	public int saveValue6;
	public int saveValue7;
	public int saveValue8;
	public int saveValue9;
	public int saveValue10;
	/// <summary>
	/// One label per save slot, where index n-1 shows slot n.
	/// </summary>
	public Text[] songText;
	public GameObject[] myParticle;
	public bool isTutorial;
	public int tutorialInt;
	public int showHandint;
	private int songi;


	//For Clicking on Tabla Tween
	float tabla_DownAnimX = 103f;
	float tabla_DownAnimY = 87f;
	float tabla_DownAnimZ = 103f;
	float tabla_UpAnimX = 105f;
	float tabla_UpAnimY = 90f;
	float tabla_UpAnimZ = 105f;


	/// <summary>
	/// Hides the guide hand once isHandShow is 1, which the last tutorial step sets, then relabels
	/// every slot whose SongKey_n flag is 1 so saved songs still show after a restart.
	/// </summary>
	void Start () {
		if (PlayerPrefs.GetInt ("isHandShow") == 1) {
			hand.SetActive (false);
			print ("hand disable");
		} else {
			hand.SetActive (true);
			print ("hand enable");
		}
		if (PlayerPrefs.GetInt ("SongKey_1") == 1) {
			songText [0].text = "1) " + "Saved Song_1";
		}
		if (PlayerPrefs.GetInt ("SongKey_2") == 1) {
			songText [1].text = "2) " + "Saved Song_2";
		}
		if (PlayerPrefs.GetInt ("SongKey_3") == 1) {
			songText [2].text = "3) " + "Saved Song_3";
		}
		if (PlayerPrefs.GetInt ("SongKey_4") == 1) {
			songText [3].text = "4) " + "Saved Song_4";
		}
		if (PlayerPrefs.GetInt ("SongKey_5") == 1) {
			songText [4].text = "5) " + "Saved Song_5";
		}
		if (PlayerPrefs.GetInt ("SongKey_6") == 1) {
			songText [5].text = "6) " + "Saved Song_6";
		}
		if (PlayerPrefs.GetInt ("SongKey_7") == 1) {
			songText [6].text = "7) " + "Saved Song_7";
		}
		if (PlayerPrefs.GetInt ("SongKey_8") == 1) {
			songText [7].text = "8) " + "Saved Song_8";
		}
		if (PlayerPrefs.GetInt ("SongKey_9") == 1) {
			songText [8].text = "9) " + "Saved Song_9";
		}
		if (PlayerPrefs.GetInt ("SongKey_10") == 1) {
			songText [9].text = "10) " + "Saved Song_10";
		}
		// clickOnDrums gates all drum input, both here and in TablaController2.
		clickOnDrums = true;
		mee = this;
		iRecord = false;
		isaved = false;
		Input.multiTouchEnabled = true;
	}

	void Update () {
		// delaydec runs before the touch loop, so a playback countdown advances once per frame
		// whether or not anything is touched.
		delaydec ();
		// Recording counts frames rather than seconds, so the timing of a saved song follows the
		// frame rate of the device that plays it back.
		if (iRecord) {
			delayValue++;
		}

		if (Input.touchCount > 0) {
			foreach (Touch touch in Input.touches) {
				Ray ray = Camera.main.ScreenPointToRay (touch.position);
				RaycastHit hit;
				if (Physics.Raycast (ray, out hit)) {
					if (touch.phase == TouchPhase.Began) {
						// Any new touch on a collider while not recording makes this call,
						// whichever object was hit.
						if (gameConfigs.mee && !iRecord) {
							gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, 1);
						}
						if (clickOnDrums) {
							// This key reads "true" once the tutorial is done, and only then do
							// hits play freely and get recorded.
							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "true") {
								if (hit.transform.name == "External_1") {
									MouseDownAnim ();
									Invoke ("OnUp", .1f);
									audsrc.clip = ExternalClip;
									audsrc.Play ();
									Instantiate (myParticle [0], hit.point, Quaternion.Euler (90, 270, 0));
									
									// Stores the code and the frames since the previous hit, then
									// restarts the count; for example, a hit 30 frames after the
									// last one appends 1 to adclip and 30 to adclipdelay.
									if (iRecord) {
										presentClipNum = 1;
										adclip.Add (presentClipNum);
										adclipdelay.Add (delayValue);
										delayValue = 0;
									}
								}
							
							
								if (hit.transform.name == "Outer_1") {
									MouseDownAnim ();
									Invoke ("OnUp", .1f);
									audsrc.clip = OuterClip;
									audsrc.Play ();
									Instantiate (myParticle [1], hit.point, Quaternion.Euler (90, 270, 0));
									if (iRecord) {
										presentClipNum = 2;
										adclip.Add (presentClipNum);
										adclipdelay.Add (delayValue);
										delayValue = 0;
									}
								}
							
								if (hit.transform.name == "Mid_1") {
									MouseDownAnim ();
									Invoke ("OnUp", .1f);
									print ("Mid");
									audsrc.clip = MidClip;
									audsrc.Play ();
									Instantiate (myParticle [2], hit.point, Quaternion.Euler (90, 270, 0));
									if (iRecord) {
										presentClipNum = 3;
										adclip.Add (presentClipNum);
										adclipdelay.Add (delayValue);
										delayValue = 0;
									}
								}
							
								// The second drum uses MouseDownAnim2 and OnUp2, so only TablaCap2
								// is squashed.
								if (hit.transform.name == "External_2") {
									MouseDownAnim2 ();
									Invoke ("OnUp2", .1f);
									audsrc.clip = ExternalClip1;
									audsrc.Play ();
									Instantiate (myParticle [3], hit.point, Quaternion.Euler (90, 270, 0));
									if (iRecord) {
										presentClipNum = 4;
										adclip.Add (presentClipNum);
										adclipdelay.Add (delayValue);
										delayValue = 0;
									}
								}
							
							
							
								if (hit.transform.name == "Outer_2") {
									MouseDownAnim2 ();
									Invoke ("OnUp2", .1f);
									audsrc.clip = OuterClip1;
									audsrc.Play ();
									Instantiate (myParticle [4], hit.point, Quaternion.Euler (90, 270, 0));
									if (iRecord) {
										presentClipNum = 5;
										adclip.Add (presentClipNum);
										adclipdelay.Add (delayValue);
										delayValue = 0;
									}
								}
							
							
							
								if (hit.transform.name == "Mid_2") {
									MouseDownAnim2 ();
									Invoke ("OnUp2", .1f);
									audsrc.clip = MidClip1;
									audsrc.Play ();
									Instantiate (myParticle [5], hit.point, Quaternion.Euler (90, 270, 0));
									if (iRecord) {
										presentClipNum = 6;
										adclip.Add (presentClipNum);
										adclipdelay.Add (delayValue);
										delayValue = 0;
									}
								}
							}

							// Tutorial steps: each IsTutorialInt value from 1 to 6 accepts only
							// one zone. A hit on that zone plays it, advances the step and slides
							// the hand to the next zone, and none of these hits are recorded.
							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "false" && PlayerPrefs.GetInt(GameEnums.IsTutorialInt) == 1) {
								if (hit.transform.name == "External_1") {

									Instantiate (myParticle [0], hit.point, Quaternion.Euler (90, 270, 0));

									MouseDownAnim ();
									Invoke ("OnUp", .1f);
									audsrc.clip = ExternalClip;
									audsrc.Play ();
									PlayerPrefs.SetInt (GameEnums.IsTutorialInt, 2);
									iTween.MoveTo (hand, iTween.Hash ("x", -281, "y", -300, "time", .5, "easetype", iTween.EaseType.linear, "islocal", true));
								}
							}
							// These are sequential ifs, so after step 1 writes 2 this block still
							// runs for the same touch, but it needs Outer_1 rather than
							// External_1, so one tap advances only one step.
							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "false" && PlayerPrefs.GetInt(GameEnums.IsTutorialInt) == 2) {
								if (hit.transform.name == "Outer_1") {
									Instantiate (myParticle [1], hit.point, Quaternion.Euler (90, 270, 0));

									MouseDownAnim ();
									Invoke ("OnUp", .1f);
									audsrc.clip = OuterClip;
									audsrc.Play ();
									PlayerPrefs.SetInt (GameEnums.IsTutorialInt, 3);
									iTween.MoveTo (hand, iTween.Hash ("x", -210, "y", -210, "time", .5, "easetype", iTween.EaseType.linear, "islocal", true));
								}
							}


							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "false" && PlayerPrefs.GetInt(GameEnums.IsTutorialInt) == 3) {
								if (hit.transform.name == "Mid_1") {
									Instantiate (myParticle [2], hit.point, Quaternion.Euler (90, 270, 0));

									MouseDownAnim ();
									Invoke ("OnUp", .1f);
									audsrc.clip = MidClip;
									audsrc.Play ();
									PlayerPrefs.SetInt(GameEnums.IsTutorialInt,4);
									iTween.MoveTo (hand, iTween.Hash ("x", 320, "y", -400, "time", .5, "easetype", iTween.EaseType.linear, "islocal", true));
								}
							}

							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "false" && PlayerPrefs.GetInt(GameEnums.IsTutorialInt) == 4) {
								if (hit.transform.name == "External_2") {

									Instantiate (myParticle [3], hit.point, Quaternion.Euler (90, 270, 0));

									MouseDownAnim2 ();
									Invoke ("OnUp2", .1f);
									audsrc.clip = ExternalClip1;
									audsrc.Play ();
									PlayerPrefs.SetInt(GameEnums.IsTutorialInt,5);
									iTween.MoveTo (hand, iTween.Hash ("x", 430, "y", -300, "time", .5, "easetype", iTween.EaseType.linear, "islocal", true));
								}
							}

							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "false" && PlayerPrefs.GetInt(GameEnums.IsTutorialInt) == 5) {
								if (hit.transform.name == "Outer_2") {
									Instantiate (myParticle [4], hit.point, Quaternion.Euler (90, 270, 0));

									MouseDownAnim2 ();
									Invoke ("OnUp2", .1f);
									audsrc.clip = OuterClip1;
									audsrc.Play ();
									PlayerPrefs.SetInt(GameEnums.IsTutorialInt,6);
									iTween.MoveTo (hand, iTween.Hash ("x", 380, "y", -210, "time", .5, "easetype", iTween.EaseType.linear, "islocal", true));
								}
							}

							// The last step flips the string flag to "true" so later touches take
							// the free-play branch, hides the hand, saves isHandShow as 1 for
							// Start, and shows the completion panel one second later.
							if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "false" && PlayerPrefs.GetInt(GameEnums.IsTutorialInt) == 6) {
								if (hit.transform.name == "Mid_2") {
									Instantiate (myParticle [5], hit.point, Quaternion.Euler (90, 270, 0));

									MouseDownAnim2 ();
									Invoke ("OnUp2", .1f);
									audsrc.clip = MidClip1;
									audsrc.Play ();
									PlayerPrefs.SetInt(GameEnums.IsTutorialInt,7);
									PlayerPrefs.SetString (GameEnums.isTutorialStr, "true");
									hand.SetActive (false);
									showHandint=1;
									PlayerPrefs.SetInt ("isHandShow",showHandint);
									Invoke("TutorialTrue",1f);
								}
							}
						}
					}
				
				}
			}
		}
	}

	/// <summary>
	/// Shows the completion panel, and TutorialFalse hides it again three seconds later.
	/// </summary>
	void TutorialTrue(){
		
		tutorialComplete.SetActive (true);

		Invoke("TutorialFalse",3f);

	}
	void TutorialFalse(){
		tutorialComplete.SetActive (false);
	}

	/// <summary>
	/// Restores TablaCap to the up scale; each hit schedules this with Invoke after MouseDownAnim,
	/// so a hit reads as a short press.
	/// </summary>
	public void OnUp()
	{
		iTween.ScaleTo(TablaCap.gameObject,iTween.Hash("x",tabla_UpAnimX,"y",tabla_UpAnimY,"z",tabla_UpAnimZ,"time",.01f,"easetype",iTween.EaseType.spring,"IgnoreTimeScale",true));
	}

	/// <summary>
	/// Squashes TablaCap to the slightly smaller down scale of 103, 87, 103 against the up scale of
	/// 105, 90, 105.
	/// </summary>
	public void MouseDownAnim()
	{
		iTween.ScaleTo(TablaCap.gameObject,iTween.Hash("x",tabla_DownAnimX,"y",tabla_DownAnimY,"z",tabla_DownAnimZ,"time",.01f,"easetype",iTween.EaseType.spring));
	}


	/// <summary>
	/// Same release as OnUp, for the second drum's TablaCap2.
	/// </summary>
	public void OnUp2()
	{
		iTween.ScaleTo(TablaCap2.gameObject,iTween.Hash("x",tabla_UpAnimX,"y",tabla_UpAnimY,"z",tabla_UpAnimZ,"time",.01f,"easetype",iTween.EaseType.spring,"IgnoreTimeScale",true));
	}

	public void MouseDownAnim2()
	{
		iTween.ScaleTo(TablaCap2.gameObject,iTween.Hash("x",tabla_DownAnimX,"y",tabla_DownAnimY,"z",tabla_DownAnimZ,"time",.01f,"easetype",iTween.EaseType.spring));
	}

	/// <summary>
	/// Fires only the entry at playValue: the loop just locates that index, and the break stops
	/// after it. Codes 1 to 6 play a drum clip and animate its cap, and codes 7 to 12 call the
	/// colored button singletons. delaydec calls this when its countdown reaches zero.
	/// </summary>
	public void Playaudio()
	{
		for (int i = 0; i < adclip.Count; i++) {
			if (i == playValue) {
				// Turns the character animation back on if lessdelay turned it off for a long gap.
				if (!GameObject.Find ("Character").GetComponent<Animator> ().enabled) {
					print ("call char anim here");
					GameObject.Find ("Character").GetComponent<Animator> ().enabled = true;
				}
				print (adclip.Count + "adclip.Count");
				print (adclip [i]);
				if (adclip [i] == 1) {
					audsrc.clip = ExternalClip;
					audsrc.Play ();
					// Invoke defers lessdelay, so it reads playValue after the increment below and
					// loads the next entry's wait.
					Invoke ("lessdelay", 0f);
					MouseDownAnim ();
					Invoke ("OnUp", .05f);
				}



				if (adclip [i] == 2) {
					audsrc.clip = OuterClip;
					audsrc.Play ();
					Invoke ("lessdelay", 0f);
				    MouseDownAnim ();
					Invoke ("OnUp", 	.05f);
				}

				if (adclip [i] == 3) {
					audsrc.clip = MidClip;
					audsrc.Play ();
					Invoke ("lessdelay", 0f);
				    MouseDownAnim ();
					Invoke ("OnUp", .05f);
				}
				if (adclip [i] == 4) {
					audsrc.clip = ExternalClip1;
					audsrc.Play ();
					Invoke ("lessdelay", 0f);
					MouseDownAnim2 ();
					Invoke ("OnUp2", .05f);
				}
				if (adclip [i] == 5) {
					audsrc.clip = OuterClip1;
					audsrc.Play ();
					Invoke ("lessdelay", 0f);
					MouseDownAnim2 ();
					Invoke ("OnUp2", .05f);
				}

				if (adclip [i] == 6) {
					audsrc.clip = MidClip1;
					audsrc.Play ();
					Invoke ("lessdelay", 0f);
					MouseDownAnim2 ();
					Invoke ("OnUp2", .05f);
				}

				//Button Accompany
				if (adclip [i] == 7) {
					//BUTTON
					RedButton.mee.RedBtnClick();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 8) {
					//BUTTON
					WhiteButton.mee.WhiteBtnClick();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 9) {
					//BUTTON
					BlueButton.mee.BlueBtnClick();
					Invoke ("lessdelay", 0f);
				}
				if (adclip [i] == 10) {
					//BUTTON
					YellowButton.mee.YellowBtnClick();
					Invoke ("lessdelay", 0f);
				}

				if (adclip [i] == 11) {
					//BUTTON
					OrangeButton.mee.OrangeBtnClick();
					Invoke ("lessdelay", 0f);
				}

				if (adclip [i] == 12) {
					//BUTTON
					GreenButton.mee.GreenBtnClick();
					Invoke ("lessdelay", 0f);
				}

			
			
				// This increment is what moves playback forward; with adclip [2,3], for example,
				// the first call plays code 2 and leaves playValue at 1.
				playValue++;
				break;
			}
		}
	}

	/// <summary>
	/// Writes the current recording to the next of ten slots, then clears it. For example,
	/// AudioSave 4 gives slot 5, AudioSave 10 wraps to slot 1 and overwrites it, and an unset key
	/// reads 0 and gives slot 1.
	/// </summary>
	public void savedata()
	{	
		int[] clips = new int[adclip.Count]; 
		for (int i = 0; i < adclip.Count; i++) 
		{
			clips[i] = adclip[i]; 
		}

		int[] delays = new int[adclipdelay.Count]; 
		for (int j = 0; j < adclipdelay.Count; j++) 
		{
			delays[j] = adclipdelay[j]; 
		}

		unitIndex =PlayerPrefs.GetInt(GameEnums.AudioSave,0);


		//ye 10 per reset kr rha h
		if(unitIndex==10)
		{
			unitIndex=1;
		}
		else
		{
			unitIndex=unitIndex+1;
		}
		PlayerPrefs.SetInt(GameEnums.AudioSave,unitIndex);

		// Codes and delays go under Save<n> and Savedelay<n>, which getalldata reads back with the
		// same index.
		PlayerPrefsX.SetIntArray ("Save"+unitIndex, clips);
		PlayerPrefsX.SetIntArray ("Savedelay"+unitIndex, delays);

		// Clearing both lists together keeps them the same length for the next recording.
		adclipdelay.Clear ();
		adclip.Clear ();

		// Marks slot n as used so Start can relabel it, then flushes PlayerPrefs to disk.
		if (unitIndex == 1) {
			saveValue1 = 1;
			songText [0].text = "1) " + "Saved Song_1";
			PlayerPrefs.SetInt ("SongKey_1", saveValue1); //to save any value
			PlayerPrefs.Save ();
		}
		else if (unitIndex == 2) {
			saveValue2 = 1;
			songText [1].text = "2) " + "Saved Song_2";
			PlayerPrefs.SetInt ("SongKey_2", saveValue2); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 3) {
			saveValue3 = 1;
			songText [2].text = "3) " + "Saved Song_3";
			PlayerPrefs.SetInt ("SongKey_3", saveValue3); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 4) {
			saveValue4 = 1;
			songText [3].text = "4) " + "Saved Song_4";
			PlayerPrefs.SetInt ("SongKey_4", saveValue4); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 5) {
			saveValue5 = 1;
			songText [4].text = "5) " + "Saved Song_5";
			PlayerPrefs.SetInt ("SongKey_5", saveValue5); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 6) {
			saveValue6 = 1;
			songText [5].text = "6) " + "Saved Song_6";
			PlayerPrefs.SetInt ("SongKey_6", saveValue6); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 7) {
			saveValue7 = 1;
			songText [6].text = "7) " + "Saved Song_7";
			PlayerPrefs.SetInt ("SongKey_7", saveValue7); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 8) {
			saveValue8 = 1;
			songText [7].text = "8) " + "Saved Song_8";
			PlayerPrefs.SetInt ("SongKey_8", saveValue8); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 9) {
			saveValue9 = 1;
			songText [8].text = "9) " + "Saved Song_9";
			PlayerPrefs.SetInt ("SongKey_9", saveValue9); //to save any value
			PlayerPrefs.Save ();
		}

		else if (unitIndex == 10) {
			saveValue10 = 1;
			songText [9].text = "10) " + "Saved Song_10";
			PlayerPrefs.SetInt ("SongKey_10", saveValue10); //to save any value
			PlayerPrefs.Save ();
		}
	}

	public void GettingListData()
	{



	}

	/// <summary>
	/// Slot number last passed to getalldata.
	/// </summary>
	public static int playIndex;
	/// <summary>
	/// Loads a slot into fresh lists, rewinds playValue and starts playback through lessdelay; an
	/// index of 3, for example, reads Save3 and Savedelay3.
	/// </summary>
	public void getalldata(int index)
	{
		playIndex = index;

		int[] clips = PlayerPrefsX.GetIntArray("Save"+playIndex);

		adclip = new List<int>();
		for (int i = 0; i < clips.Length; i++) 
		{
			adclip.Add (clips [i]);
		}

		int[] delays = PlayerPrefsX.GetIntArray("Savedelay"+playIndex);
		adclipdelay=new List<int>();
		for (int j = 0; j < delays.Length; j++) 
		{
			adclipdelay.Add (delays [j]);
		}
		playValue = 0;
		lessdelay ();
	}

	/// <summary>
	/// Stops recording, sets iPlay and loads the delay of entry playValue into delayValue for
	/// delaydec to count down. When playValue equals the list length, every entry has played and
	/// SkipCamera ends playback. With an empty list the loop body never runs, so nothing happens.
	/// </summary>
	public void lessdelay()
	{
		iRecord = false;
		for (int i = 0; i < adclipdelay.Count; i++) {
			if (i == playValue) {
				iPlay = true;
				delayValue = adclipdelay [i];


				// Gaps of 50 frames or more pause the character animation until Playaudio resumes
				// it, and a gap of zero turns it on at once.
				if (delayValue >= 50) {
					GameObject.Find ("Character").GetComponent<Animator> ().enabled = false;
				} else if (delayValue == 0) {
					GameObject.Find ("Character").GetComponent<Animator> ().enabled = true;
				}
			}
			if (adclipdelay.Count == playValue) {
				SkipCamera();
				break;
			}
		}
	}


	/// <summary>
	/// Leaves the playback view: stops the MenuCamera script and the character animation and calls
	/// GameController's back handler. CamPositionSet follows 1.5 s later, and the UI canvas returns
	/// 1.5 s after that.
	/// </summary>
	public void SkipCamera(){
		GameObject.Find ("Main Camera").GetComponent<MenuCamera> ().enabled = false;
		GameController.mee.playBtn.color = new Color (255,255,255);
		GameObject.Find ("Character").GetComponent<Animator> ().enabled = false;
		GameController.mee.SkipBtnGoBack ();
		Invoke ("CamPositionSet", 1.5f);
	}

	/// <summary>
	/// Also clears iPlay so delaydec stops firing entries; playValue stays where it was.
	/// </summary>
	public void SkipBtnClick()
	{
		SkipCamera ();
		iPlay = false;
	}

	void CamPositionSet()
	{
		ThemeSelection.mee.CharacterBackPos ();
		ThemeSelection.mee.CameraUpPosition ();
		Invoke ("UiCanvasOn",1.5f);
	}

	void UiCanvasOn()
	{
		GameObject.Find ("UI").GetComponent<Canvas> ().enabled = true;
	}

	/// <summary>
	/// Counts delayValue down by one per frame while iPlay is set, and on zero clears iPlay before
	/// calling Playaudio so the entry fires once. For example, a delay of 30 reaches 0 after 30
	/// frames and fires on the 31st.
	/// </summary>
	void delaydec()
	{
		if (iPlay) {
			if (delayValue > 0) {
				delayValue = delayValue - 1;
			} else {
				iPlay = false;
				Playaudio ();
			}
		}
	}
}
