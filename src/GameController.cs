/*
 * Drives the in-game screen: its buttons slide and scale UI panels with iTween and flip the shared
 * TablaController flags that gate drum input, recording and playback. Opening a panel clears
 * TablaController.mee.clickOnDrums, and CloseClick or the OK button sets it back, so most handlers
 * do nothing while a panel or the record-first popup is up. A take runs from RecordClick, which
 * empties the clip lists and sets iRecord, to PlayClicked, which moves the camera and 1.2 seconds
 * later calls PlayMethod to save and replay it. Many clicks also go through Runaction, which
 * schedules a delayed gameConfigs action.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameController : MonoBehaviour {

	/// <summary>
	/// Side options bar toggle: 0 means tucked in, so the next click slides it out, and 1 means
	/// out; CloseClick forces it back to 0.
	/// </summary>
	int clickCountDetector = 0;

	public GameObject songSelectionHolder_UI;
	public GameObject OptionHolder_UI;
	public GameObject savedSoundHolder_UI;
	public GameObject otherOptionHolder_UI;

	Image tamburaBtn;	
	Image recordBtn;
	[HideInInspector]
	public Image playBtn;
	/// <summary>
	/// Local x targets for otherOptionHolder_UI, Out when slid out and In when tucked in;
	/// rightbarXpos is where CloseClick parks the toggle button.
	/// </summary>
	float optHolderX_Out = -82, optHolderX_In = -185, rightbarXpos = -432;



	/// <summary>
	/// Static handle to this instance, assigned in Start, so it is null for other scripts until
	/// Start has run.
	/// </summary>
	public static GameController mee;
	[HideInInspector] public bool recordClicked;
	bool popupClicked;
	GameObject myCamera;
	GameObject otherOptBtn;
	GameObject slideBar;
	public Text recordFirstText;

	public GameObject recordFirstImg;//should activate only when user has not  recorded any thing and hit the play



	Image recordFirstImage;

	public GameObject okBtn;

	public GameObject SkipBtn;

	public GameObject mgBtn;
	public GameObject shareBtn;
	public GameObject menuBtn;
	public GameObject closeBtn;
	/// <summary>
	/// Tambura toggle state: 1 while the TamburaBtn AudioSource is enabled, otherwise 0.
	/// </summary>
	int tamClickCount;

	public Sprite rightArr;
	public Sprite leftArr;

	public Sprite rightArrBar;
	public Sprite leftArrBar;



	// Use this for initialization
	void Start () {

		// Adds one to the counter stored in PlayerPrefs under GameEnums.pagecount each time this
		// scene starts, so the count persists across sessions.
		PlayerPrefs.SetInt (GameEnums.pagecount, PlayerPrefs.GetInt (GameEnums.pagecount) + 1);
		print (PlayerPrefs.GetInt (GameEnums.pagecount));
		ThemeSelection.mee.Chekratesharepopup ();

		print ("hello...i am Gamecontroler");

		otherOptBtn = GameObject.Find ("OtherOptionsBtn");
		slideBar = GameObject.Find ("SlideBar");

		Debug.Log ("clickcount is ::" + clickCountDetector);

		myCamera = GameObject.Find ("Main Camera");
		recordClicked = false;

		mee = this;

		// These lookups need objects with exactly these names in the scene; if one is missing,
		// Find returns null and the GetComponent call throws.
		tamburaBtn = GameObject.Find ("TamburaBtn").GetComponent<Image> ();
		recordBtn = GameObject.Find ("RecordBtn").GetComponent<Image> ();
		playBtn = GameObject.Find ("PlayBtn").GetComponent<Image> ();



		// gameConfigs.mee may be absent, so each call into it is guarded.
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.INGAME_page, 1);
		}

		PlusButtonsAPIExample.mee.HideButtons ();

		// A second gameConfigs action, for LEVELFAIL_page, runs one second after start through
		// FirstAd.
		Invoke ("FirstAd", 1f);

	}

	void FirstAd(){
		if (gameConfigs.mee) {
			gameConfigs.mee.runActions (gameConfigs.LEVELFAIL_page, 1);
		}

	}

	/// <summary>
	/// OnEnable runs before Start, so it only uses inspector-assigned fields; it hides the option
	/// buttons and the record-first popup so that later tweens can scale and fade them in.
	/// </summary>
	void OnEnable () {


		Debug.Log ("enabled");

		OptionButtonsZero ();

		recordFirstText.text = "You Need to record something \n before you can play ";



		recordFirstImage = recordFirstImg.GetComponent<Image> ();
		// A zero duration makes the popup transparent at once instead of fading.
		recordFirstImage.CrossFadeAlpha (0, 0, true);
		iTween.ScaleTo (recordFirstImg, iTween.Hash ("x", 0, "y", 0, "time", 0.01f));
	}

	void OptionButtonsZero(){
		menuBtn.transform.localScale = new Vector3 (0, 0, 0);
		shareBtn.transform.localScale = new Vector3 (0, 0, 0);
		mgBtn.transform.localScale = new Vector3 (0, 0, 0);
		closeBtn.transform.localScale = new Vector3 (0, 0, 0);
	}

	void dummyPlay(){
		TablaController.playIndex = 1;
		TablaController.mee.Playaudio ();

	}




	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Every call schedules one more CallAd after LcAdDelay seconds, so quick repeated taps queue
	/// several. CallAd does nothing while a recording is in progress.
	/// </summary>
	void Runaction () {
		Invoke ("CallAd", gameConfigs.LcAdDelay);
	}

	void CallAd() {
		if (gameConfigs.mee&&!TablaController.mee.iRecord) {
			gameConfigs.mee.runActions (gameConfigs.LEVELCOMPLETE_page, 1);
		}
	}


	public void TamburaClick () {
		Runaction ();
		Debug.Log ("tamburaaaa");

		// Ignored while a panel or the popup has cleared clickOnDrums.
		if (TablaController.mee.clickOnDrums) {
			
			// Each allowed tap flips between enabling the button's AudioSource with a grey tint
			// and disabling it with the other tint.
			if (tamClickCount != 1) {
				GameObject.Find ("TamburaBtn").GetComponent<AudioSource> ().enabled = true;
				tamClickCount = 1;
				tamburaBtn.color =Color.gray;
				
			} else if (tamClickCount == 1) {
				GameObject.Find ("TamburaBtn").GetComponent<AudioSource> ().enabled = false;
				tamClickCount = 0;
				tamburaBtn.color =new Color ( 255, 255, 255);
				
			}
		}
	}






	public void RecordClick () {

		if (TablaController.mee.clickOnDrums) {
			

			// A new take discards the previous clip numbers and their delays, which drum buttons
			// append to while iRecord is true.
			TablaController.mee.adclip.Clear ();
			TablaController.mee.adclipdelay.Clear ();

			Debug.Log ("record clicked");
			TablaController.mee.iRecord = true;
			TablaController.mee.iPlay = false;
			// Record stays disabled until PlayMethod enables it again after playback.
			recordBtn.GetComponent<Button>().interactable = false;
			playBtn.color = new Color ( 255, 255, 255);
		}
	}






	public void PlayClicked () {

		// In this file only RecordClick sets iRecord, so pressing Play before any recording takes
		// the else branch and shows the popup.
		if (TablaController.mee.iRecord) {
			GameObject.Find ("Main Camera").GetComponent<MenuCamera>().enabled = true;
			MenuCamera.mee._rotateAround = false;

			ThemeSelection.mee.CharacterFrontPos ();

			Debug.Log ("play clicked");

			GameObject.Find ("Character").GetComponent<Animator> ().enabled = true;

			// The camera moves to a fixed pose over one second; PlayMethod is invoked at 1.2 s,
			// just after the move ends.
			iTween.MoveTo (myCamera, iTween.Hash ("x", -17, "y", 8, "z", 0, "time", 1, "easetype", iTween.EaseType.linear));
			iTween.RotateTo (myCamera, iTween.Hash ("x", 20.403, "y", 90.721, "z", 0, "time", 1, "easetype", iTween.EaseType.linear));

			// The canvas named UI is switched off for playback, and SkipBtn slides to local x -450
			// after a 2 s delay.
			GameObject.Find ("UI").GetComponent<Canvas> ().enabled = false;
			iTween.MoveTo (SkipBtn, iTween.Hash ("x", -450, "time", 0.1f, "delay", 2, "easetype", iTween.EaseType.easeInBack, "islocal", true));

			Invoke ("PlayMethod", 1.2f);

		} else {
			// Blocks drum and panel input until OkButtonClick, whose button appears one second
			// later through OkButtonActive.
			TablaController.mee.clickOnDrums = false;
			recordFirstImg.SetActive (true);
			iTween.ScaleTo (recordFirstImg, iTween.Hash ("x", 1, "y", 1, "time", 0.1, "easetype", iTween.EaseType.linear));

			recordFirstImage.CrossFadeAlpha (1, 0.2f, true);
			Debug.LogError ("You Need to record something before you can play");

			Invoke ("OkButtonActive", 1f);
		}


		
	}










	public void SkipBtnGoBack () {
		
		// Slides SkipBtn back to local x -1081 after one second, then schedules a Runaction as
		// other buttons do.
		iTween.MoveTo (SkipBtn, iTween.Hash ("x", -1081, "time", 0.1f, "delay", 1, "easetype", iTween.EaseType.easeInBack, "islocal", true));
		Runaction ();
	}



	public void PlayMethod () {
		// Turns the camera's rotate-around mode back on after PlayClicked switched it off.
		MenuCamera.mee._rotateAround = true;

		if (TablaController.mee.iRecord) {
			// The take is saved first; the replay step runs only if clickOnDrums is still set when
			// this fires.
			TablaController.mee.savedata ();

			if (TablaController.mee.clickOnDrums) {
				recordBtn.GetComponent<Button>().interactable = true;
				playBtn.color =Color.gray ;

				// Playback uses the slot held in TablaController.unitIndex.
				TablaController.playIndex = TablaController.unitIndex;
				TablaController.mee.getalldata (TablaController.playIndex);
			}

		}


	}






	void OkButtonActive () {

		okBtn.SetActive (true);

	}

	/// <summary>
	/// Undoes the popup that PlayClicked opened: input comes back on and the image scales down and
	/// fades out over 0.5 s.
	/// </summary>
	public void OkButtonClick () {
		TablaController.mee.clickOnDrums = true;
		okBtn.SetActive (false);
		iTween.ScaleTo (recordFirstImg, iTween.Hash ("x", 0, "y", 0, "time", 0.1, "easetype", iTween.EaseType.linear));
		recordFirstImage.CrossFadeAlpha (0, 0.5f, true);
	}


	/// <summary>
	/// Loading the scene destroys this object, which drops any CallAd still pending from
	/// Runaction.
	/// </summary>
	public void MenuClick () {
		Runaction ();
		Application.LoadLevel ("Menu");
	}

	public void SoundSelectionClicked () {
		Runaction ();



		if (TablaController.mee.clickOnDrums) {
			// Panels are shown and hidden by scaling between 1 and 0 rather than by activating
			// them.
			iTween.ScaleTo (songSelectionHolder_UI, iTween.Hash ("x", 1, "y", 1, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
			iTween.ScaleTo (OptionHolder_UI, iTween.Hash ("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));

			iTween.MoveTo (otherOptionHolder_UI, iTween.Hash ("x", optHolderX_In, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
			otherOptBtn.GetComponent<Image> ().sprite = rightArr;

			Debug.Log ("songselectionclicked");

			// Drum and panel input stay blocked until CloseClick calls EnableBackgroundClicks.
			DisableBackgroundClicks ();
		}



	}


	public void SavedSoundsBtnClicked () {
		Runaction ();
		if (TablaController.mee.clickOnDrums) {

		Debug.Log ("SavedSoundsBtnClicked");

		DisableBackgroundClicks ();

		iTween.ScaleTo (savedSoundHolder_UI, iTween.Hash ("x", 1, "y", 1, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (OptionHolder_UI, iTween.Hash ("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));

		iTween.MoveTo (otherOptionHolder_UI, iTween.Hash ("x", optHolderX_In, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true ));

		otherOptBtn.GetComponent<Image> ().sprite = rightArr;

		// Refreshes the saved-sounds list while the panel scales in.
		TablaController.mee.GettingListData ();
		}

	}



	void OptionButtonsTweenIn () {

		// Staggered delays of 0.2, 0.4, 0.6 and 1 s make the four buttons spring in one after
		// another from the zero scale that OptionButtonsZero set.
		iTween.ScaleTo (mgBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "delay", 0.2, "easetype", iTween.EaseType.spring, "islocal", true));

		iTween.ScaleTo (menuBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "delay", 0.4, "easetype", iTween.EaseType.spring, "islocal", true));
		iTween.ScaleTo (shareBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "delay", 0.6, "easetype", iTween.EaseType.spring, "islocal", true));
		iTween.ScaleTo (closeBtn, iTween.Hash ("x", 1, "y", 1, "time", 0.5f, "delay", 1, "easetype", iTween.EaseType.spring, "islocal", true));

	}


	public void OptionButtonClick () {
		Runaction ();
		if (TablaController.mee.clickOnDrums) {
		OptionButtonsTweenIn ();
		iTween.ScaleTo (OptionHolder_UI, iTween.Hash ("x", 1, "y", 1, "time", 0.1f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (songSelectionHolder_UI, iTween.Hash ("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));


		iTween.MoveTo (otherOptionHolder_UI, iTween.Hash ("x", optHolderX_In, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		otherOptBtn.GetComponent<Image> ().sprite = rightArr;



		DisableBackgroundClicks ();
		}

	}

	public void OtherOptionButtonClick1 () {
		Runaction ();
		Debug.Log ("otherbtn click");
		if (TablaController.mee.clickOnDrums) {
			// State 0 slides the holder out to optHolderX_Out (-82) and the bar and button to x
			// -500 with left-arrow sprites; state 1 moves them back to -185 and -435 with right
			// arrows.
			if (clickCountDetector == 0) {
				iTween.MoveTo (otherOptionHolder_UI, iTween.Hash ("x", optHolderX_Out, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
				Debug.Log ("change texture");
				otherOptBtn.GetComponent<Image> ().sprite = leftArr;
				slideBar.GetComponent<Image> ().sprite = leftArrBar;
				iTween.MoveTo (slideBar, iTween.Hash ("x", -500, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (otherOptBtn, iTween.Hash ("x", -500, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
				clickCountDetector = 1;
			} else if (clickCountDetector == 1) {
				iTween.MoveTo (otherOptionHolder_UI, iTween.Hash ("x", optHolderX_In, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
				otherOptBtn.GetComponent<Image> ().sprite = rightArr;
				slideBar.GetComponent<Image> ().sprite = rightArrBar;
				iTween.MoveTo (slideBar, iTween.Hash ("x", -435, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
				iTween.MoveTo (otherOptBtn, iTween.Hash ("x", -435, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
				Debug.Log ("change texture again");
				clickCountDetector = 0;
			}
		}
	}




	/// <summary>
	/// clickOnDrums is the shared gate read by the drum buttons and by most handlers here.
	/// </summary>
	void DisableBackgroundClicks () {
		TablaController.mee.clickOnDrums = false;
	}

	void EnableBackgroundClicks () {
		TablaController.mee.clickOnDrums = true;
	}

	/// <summary>
	/// Closes every panel and restores the defaults: it turns off the character Animator that
	/// PlayClicked enabled, zero-scales the option buttons, shows right-arrow sprites, retracts the
	/// bar, stops preview audio, clears iPlay and turns drum input back on.
	/// </summary>
	public void CloseClick () {
		Debug.Log ("close click");
		GameObject.Find ("Character").GetComponent<Animator> ().enabled = false;

		OptionButtonsZero ();

		otherOptBtn.GetComponent<Image> ().sprite = rightArr;
		slideBar.GetComponent<Image> ().sprite = rightArrBar;


		iTween.ScaleTo (songSelectionHolder_UI, iTween.Hash ("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (savedSoundHolder_UI, iTween.Hash ("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.ScaleTo (OptionHolder_UI, iTween.Hash ("x", 0, "y", 0, "time", 0.1f, "delay", 0, "easetype", iTween.EaseType.linear, "islocal", true));



		iTween.MoveTo (otherOptionHolder_UI, iTween.Hash ("x", optHolderX_In, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (slideBar, iTween.Hash ("x", -430, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));
		iTween.MoveTo (otherOptBtn, iTween.Hash ("x", rightbarXpos, "time", 0.2f, "easetype", iTween.EaseType.linear, "islocal", true));

		// Reset here so the next side-bar click slides the bar out.
		clickCountDetector = 0;

		SongsSelectionHolder.mee.myAudioSource.Stop ();
		SongsSelectionHolder.mee.ActiveAllSoundPlayButtons ();
		SavedSoundsHolder.mee.ActiveAllSoundPlayButtons ();

		TablaController.mee.iPlay = false;
		Debug.Log ("iplay is::" + TablaController.mee.iPlay);

		EnableBackgroundClicks ();
	}


	public void MoreGamesClick () {

		Debug.Log ("moregames");
		gameConfigs.moreGames();

	}

	public void ShareClick () {

		FBMainMenu.Instance.ShareLevelCompleteNormal ();
		Debug.Log ("Share");
	}









}
