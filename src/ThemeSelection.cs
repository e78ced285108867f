/*
 * Runs a screen for choosing among four tabla themes, where one tabla set and its matching dress
 * texture are shown at a time. nextClickCount holds the index (0–3) of the theme on screen.
 * NextClick and PreviousClick change that index, fade the camera, swap the active set and texture,
 * then call Theme_Enable_n. Theme_Enable_n shows that theme's object and hides the select button
 * unless its PlayerPrefs flag is "true". Start plays the button intro, starts camera rotation,
 * counts visits in PlayerPrefs and may raise a rate or share popup. SelectClick moves the camera
 * overhead and turns on allUI after two seconds, and MenuClicked restores the starting view.
 */
using UnityEngine;
using UnityEngine.UI;

public class ThemeSelection : MonoBehaviour
{
	// Tabla Sets
	public GameObject tablaSet_1;
	public GameObject tablaSet_2;
	public GameObject tablaSet_3;
	public GameObject tablaSet_4;

	// UI Rendering
	public GameObject allUI;

	// Camera
	public	Camera	myCamera;
	public	bool	isCamRotating;

	//ratinsg & share
	public Canvas Ratepopup;
	public Canvas Sharepopup;
	public Text Ratetext;
	public Text Sharetext;


	/// <summary>
	/// Assigned at the end of Start, so it is null until this object's Start has run.
	/// </summary>
	public static ThemeSelection mee;
	// Camera
    private Vector3 PersCamOriginalPos = new Vector3(-16, 4, -2);
    private Vector3 camPositionForSelection = new Vector3(-16, 4, 0);

    // Character
    public GameObject character;

    // Buttons
    public GameObject selectBtn;
    public GameObject nextBtn;
    public GameObject prevBtn;
    public GameObject backBtn;
    /// <summary>
    /// Saved in SelectClick and restored in MenuClicked; before any SelectClick it holds the
    /// default zero vector.
    /// </summary>
    private Vector3 selectBtnOriginalPos;

    // Tabla Material Assets
    public Renderer dress1;
    public Texture dress1_texture;
    public Texture dress2_texture;
    public Texture dress3_texture;
    public Texture dress4_texture;

    // Fade Out/In Variables
    private float fadeOut = 1.0f;
    private float BtnInterTime = 1.0f;

    // Next Button Click Keeping Count
    public int nextClickCount = 0;
    public GameObject theme_2;
    public GameObject theme_3;
    public GameObject theme_4;
    public GameObject comingsoon;



	/// <summary>
	/// The visit counter is incremented before Chekratesharepopup reads it, so the popup thresholds
	/// see this visit's count.
	/// </summary>
	private void	Start () {
		ThemeSelectionBtnsComeFront ();
		CameZoom ();
		// GetInt gives 0 for a missing key, so the first counted visit stores 1.
		PlayerPrefs.SetInt(GameEnums.pagecount,PlayerPrefs.GetInt(GameEnums.pagecount)+1);
		print (PlayerPrefs.GetInt (GameEnums.pagecount));
		Chekratesharepopup();
		Theme_Unlock_2 ();
		Theme_Unlock_3 ();
		Theme_Unlock_4 ();

		mee = this;
		
	}

	/// <summary>
	/// Counting only runs while the tutorial flag is "true"; otherwise the count is reset to 0 on
	/// every visit. Trace: visits 1, 2, 3 (rate popup if Rateme is "false"), 4, 5, 6 (share popup
	/// if Fshare is "false"); the count is reset at 6 either way, so the next visit stores 1 again.
	/// </summary>
	public void	Chekratesharepopup ()
	{
		if (PlayerPrefs.GetString (GameEnums.isTutorialStr) == "true") {
			
			if (PlayerPrefs.GetInt (GameEnums.pagecount) == 3 && PlayerPrefs.GetString (GameEnums.Rateme) == "false") {
				print ("rateme");
				Ratepopup.enabled = true;
				Ratetext.text = gameConfigs.Rate_text.ToString ();
				
			}
			if (PlayerPrefs.GetInt (GameEnums.pagecount) == 6) {
				if (PlayerPrefs.GetString (GameEnums.Fshare) == "false") {
					print ("Share");
					Sharepopup.enabled = true;
					Sharetext.text =gameConfigs.Share_text.ToString ();
					PlayerPrefs.SetInt (GameEnums.pagecount,0);
				} else {
					PlayerPrefs.SetInt (GameEnums.pagecount,0);
				}
			}
		}
		else {
			PlayerPrefs.SetInt (GameEnums.pagecount,0);
		}
	}


	/// <summary>
	/// When Rateme is "false", opens the listing URL and stores the Tabla4 flag as "true".
	/// Theme_Unlock_4 is then called so theme 4 is revealed at once, without waiting for the next
	/// Start.
	/// </summary>
	public	void	Chekratepopup ()
	{
		if (PlayerPrefs.GetString (GameEnums.Rateme) == "false") {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.drumapp&hl=en");
			
			PlayerPrefs.SetString(GameEnums.Tabla4,"true");
			Theme_Unlock_4 ();
		}
	}

    /// <summary>
    /// Zeroing the scales lets ThemeSelectionBtnsComeFront spring them up to 1; OnEnable runs
    /// before Start on first activation.
    /// </summary>
    void OnEnable()
    {
        selectBtn.transform.localScale = new Vector3(0, 0, 0);
        nextBtn.transform.localScale = new Vector3(0, 0, 0);
        prevBtn.transform.localScale = new Vector3(0, 0, 0);
        backBtn.transform.localScale = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// prevBtn is hidden because the screen opens on theme 0; it is not tweened here, so NextClick
    /// sets its scale directly.
    /// </summary>
    void ThemeSelectionBtnsComeFront()
    {
        prevBtn.SetActive(false);
        iTween.ScaleTo(selectBtn, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(nextBtn, iTween.Hash("x", 1.0f, "y", 1, "z", 1, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(backBtn, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 0.2f, "delay", 0.2f, "easetype", iTween.EaseType.spring, "islocal", true));
    }

    /// <summary>
    /// All four buttons shrink with no delay; SelectClick uses this before moving the camera.
    /// </summary>
    void ThemeSelectionBtnsGoBack()
    {
        iTween.ScaleTo(selectBtn, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(nextBtn, iTween.Hash("x", 0.0f, "y", 0, "z", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(prevBtn, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
        iTween.ScaleTo(backBtn, iTween.Hash("x", 0, "y", 0, "z", 0, "time", 0.2f, "delay", 0, "easetype", iTween.EaseType.spring, "islocal", true));
    }


	/// <summary>
	/// RotateCam is scheduled through Invoke with zero delay rather than called directly, so it
	/// runs later than the code that follows this call.
	/// </summary>
	private void CameZoom()
	{
		Debug.Log ("camera zoom");
		isCamRotating = true;
		Invoke ("RotateCam",0);
	}

	void Update ()
	{
	}

	/// <summary>
	/// Sets the rotate flag on MenuCamera.mee only while isCamRotating is still true when the
	/// deferred call arrives.
	/// </summary>
	private	void	RotateCam ()
	{
		if (isCamRotating) 
		{
			MenuCamera.mee._rotateAround = true;
		}
	}

    void SelectBtnActive()
    {
        selectBtn.SetActive(true);
        Debug.Log("selectbtnactivate");

    }

	/// <summary>
	/// Each share handler hides the popup first; the two Yes handlers differ only in which
	/// FBMainMenu.Instance method follows.
	/// </summary>
	public	void	Noshare ()
	{
		Sharepopup.enabled = false;	
	}

	public	void	YesShare ()
	{
		Sharepopup.enabled = false;	
		FBMainMenu.Instance.ShareLevelCompleteNormal();

	}
	public	void	UnlockShare ()
	{
		Sharepopup.enabled = false;	
		FBMainMenu.Instance.ShareLevelComplete();

	}


	public	void	Norate ()
	{
		Ratepopup.enabled = false;
	}

	/// <summary>
	/// Unlocking theme 4 uses the same Rate_Coins &gt; 0 test that Theme_Enable_4 uses to show
	/// theme_4 instead of comingsoon.
	/// </summary>
	public	void	YesRate ()
	{
		Ratepopup.enabled = false;	
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.drumapp&hl=en");
		if (gameConfigs.Rate_Coins > 0) {
			PlayerPrefs.SetString (GameEnums.Tabla4, "true");
			Theme_Unlock_4 ();
		}
	}
    /// <summary>
    /// Turns off the MenuCamera component and the sound object, both found by name, then starts the
    /// one-second camera and character tweens.
    /// </summary>
    public void SelectClick()
    {
        ThemeSelectionBtnsGoBack();
        GameObject.Find("Main Camera").GetComponent<MenuCamera>().enabled = false ;
        GameObject.Find("LevelSelection_Sound").SetActive(false);
        CameraUpPosition();
        CharacterBackPos();
        // Moving the select button to y = -100 puts it off screen and blocks a second click while
        // the camera moves; MenuClicked puts it back.
        selectBtnOriginalPos = selectBtn.transform.position;
        selectBtn.transform.position=new Vector3 (selectBtn.transform.position.x,-100,selectBtn.transform.position.z);
		// The two-second delay outlasts the one-second camera and character tweens, so allUI
		// appears after they finish.
		Invoke ("CamOrtho",2f);

    }
    public void BackClick()
    {
        Debug.Log("goback to menuclickcount::" + nextClickCount);
        nextClickCount = 0;

        // Loads the scene named "Menu"; the reset count only matters if this object survives the
        // load.
        Application.LoadLevel("Menu");
    }

    /// <summary>
    /// Paired with the Invoke of NxtBtn_Interactable_True, so both buttons are blocked for
    /// BtnInterTime and a second click cannot change nextClickCount mid-fade.
    /// </summary>
    void NxtBtn_Interactable_False()
    {
        nextBtn.GetComponent<Button>().interactable = false;
        prevBtn.GetComponent<Button>().interactable = false;
    }

    void NxtBtn_Interactable_True()
    {
        nextBtn.GetComponent<Button>().interactable = true;
        prevBtn.GetComponent<Button>().interactable = true;
    }

    /// <summary>
    /// Theme 1 has no flag check, so the select button is always shown for it.
    /// </summary>
    public void Theme_Enable_1()
    {
        theme_2.SetActive(false);
        theme_3.SetActive(false);
        theme_4.SetActive(false);
        comingsoon.SetActive(false);
        selectBtn.SetActive(true);
    }
    /// <summary>
    /// The select button is hidden first, and Theme_Unlock_2 runs last, so an unlocked flag turns
    /// it back on; reversing the order would leave it hidden.
    /// </summary>
    public void Theme_Enable_2()
    {
        selectBtn.SetActive(false);
        theme_3.SetActive(false);
        theme_4.SetActive(false);
        comingsoon.SetActive(false);
        theme_2.SetActive(true);
        Theme_Unlock_2();
    }
    public void Theme_Enable_3()
    {
        selectBtn.SetActive(false);
        theme_2.SetActive(false);
        theme_4.SetActive(false);
        comingsoon.SetActive(false);
        theme_3.SetActive(true);
        Theme_Unlock_3();
    }
    /// <summary>
    /// Example with Rate_Coins at 0: comingsoon is shown and the select button stays hidden, unless
    /// Tabla4 is "true", in which case Theme_Unlock_4 hides both objects and shows the button.
    /// </summary>
    public void Theme_Enable_4()
    {
        selectBtn.SetActive(false);
        theme_2.SetActive(false);
        theme_3.SetActive(false);
        if (gameConfigs.Rate_Coins > 0) {
			theme_4.SetActive (true);
			comingsoon.SetActive (false);
		} else {
			comingsoon.SetActive (true);
			theme_4.SetActive (false);

		}
        Theme_Unlock_4();
    }
    /// <summary>
    /// Also called from Start, before any theme object has been enabled by a step.
    /// </summary>
    public void Theme_Unlock_2()
    {
		if (PlayerPrefs.GetString(GameEnums.Tabla2) == "true") {
			theme_2.SetActive (false);
			selectBtn.SetActive (true);
		}
    }
    public void Theme_Unlock_3()
    {
        if (PlayerPrefs.GetString(GameEnums.Tabla3) == "true")
        {
            theme_3.SetActive(false);
            selectBtn.SetActive(true);
        }
    }
    public void Theme_Unlock_4()
    {
        if (PlayerPrefs.GetString(GameEnums.Tabla4) == "true")
        {
            theme_4.SetActive(false);
            comingsoon.SetActive(false);
            selectBtn.SetActive(true);
        }
    }
    #region NextClick

    /// <summary>
    /// Each branch blocks the buttons, resets the camera, fades, activates the new set, deactivates
    /// the others, swaps the dress texture and applies that theme's lock state. A count above 3
    /// matches no branch.
    /// </summary>
    public void NextClick()
    {
        nextClickCount++;
        Debug.Log("clickcount::" + nextClickCount);

        if (nextClickCount == 1)
        {
            NxtBtn_Interactable_False();
            Invoke("NxtBtn_Interactable_True", BtnInterTime);
            myCamera.transform.position = camPositionForSelection;
            prevBtn.SetActive(true);
            // OnEnable zeroed prevBtn and the intro never scales it, so its scale is set to 1
            // here.
            prevBtn.transform.localScale = new Vector3(1, 1, 1);
            #region CameraFade
            // CameraFadeAdd makes the fade overlay, and CameraFadeFrom starts it at 0.5 alpha and
            // fades it back over fadeOut seconds.
            iTween.CameraFadeAdd();
            iTween.CameraFadeFrom(0.5f, fadeOut);
            #endregion
			tablaSet_2.SetActive(true);
			Debug.Log("change texture for character_2");
            #region Tabla Deactivation
			// Null checks let unassigned sets be skipped; the "thus" log fires only for the last
			// check.
			if (tablaSet_1) {
				tablaSet_1.SetActive (false);
			}
			if (tablaSet_3) {
				tablaSet_3.SetActive (false);
			}
			if (tablaSet_4) {
				tablaSet_4.SetActive (false);
			} else {
				Debug.Log ("thus");
			}
            #endregion
            #region Dress Change
            dress1.material.mainTexture = dress2_texture;
            #endregion
            Theme_Enable_2();
        }

        else if (nextClickCount == 2)
        {
            NxtBtn_Interactable_False();
            Invoke("NxtBtn_Interactable_True", BtnInterTime);
            myCamera.transform.position = camPositionForSelection;
            #region CameraFade
            iTween.CameraFadeAdd();
            iTween.CameraFadeFrom(0.5f, fadeOut);
            #endregion
			tablaSet_3.SetActive(true);
			Debug.Log("change texture for character_3");
            #region Dress Change
            dress1.material.mainTexture = dress3_texture;
            #endregion
            #region Tabla Deactivation
			if (tablaSet_1) {
				tablaSet_1.SetActive (false);
			}
			if (tablaSet_2) {
				tablaSet_2.SetActive (false);
			}
			if (tablaSet_4) {
				tablaSet_4.SetActive (false);
			} else {
				Debug.Log ("thus");
			}
            #endregion
            Theme_Enable_3();
        }
        else if (nextClickCount == 3)
        {
            NxtBtn_Interactable_False();
            Invoke("NxtBtn_Interactable_True", BtnInterTime);
            myCamera.transform.position = camPositionForSelection;
            #region CameraFade
            iTween.CameraFadeAdd();
            iTween.CameraFadeFrom(0.5f, fadeOut);
            #endregion
			tablaSet_3.SetActive(false);
			tablaSet_4.SetActive(true);
			Debug.Log("change texture for character_4");
            #region Dress Change
            dress1.material.mainTexture = dress4_texture;
            #endregion
            // Hiding Next on the last theme stops the count from passing 3.
            nextBtn.SetActive(false);
            #region Tabla Deactivation
			if (tablaSet_1) {
				tablaSet_1.SetActive (false);
			}
			if (tablaSet_3) {
				tablaSet_3.SetActive (false);
			}
			if (tablaSet_2) {
				tablaSet_2.SetActive (false);
			} else {
				Debug.Log ("thus");
			}
            #endregion
            Theme_Enable_4();
        }
    }
    #endregion

    #region Previous Click
    /// <summary>
    /// The count is decremented before the checks, so each branch sets up the theme being returned
    /// to. From 3 the count becomes 2, set 3 and dress 3 are shown, and Next reappears. Only one
    /// branch can match, because the count changes once.
    /// </summary>
    public void PreviousClick()
    {
        nextClickCount--;
        if (nextClickCount == 2)
        {
            NxtBtn_Interactable_False();
            Invoke("NxtBtn_Interactable_True", BtnInterTime);
            myCamera.transform.position = camPositionForSelection;
            Debug.Log("here");
            #region CameraFade
            iTween.CameraFadeAdd();
            iTween.CameraFadeFrom(0.5f, fadeOut);
            #endregion
			tablaSet_3.SetActive(true);
			Debug.Log("change texture for character_3");
            #region Tabla Deactivation
			if (tablaSet_1) {
				tablaSet_1.SetActive (false);
			}
			if (tablaSet_2) {
				tablaSet_2.SetActive (false);
			}
			if (tablaSet_4) {
				tablaSet_4.SetActive (false);
			}

            #endregion
            #region Dress Change
            dress1.material.mainTexture = dress3_texture;
            #endregion
            nextBtn.SetActive(true);
            Theme_Enable_3();
        }
        if (nextClickCount == 1)
        {
            NxtBtn_Interactable_False();
            Invoke("NxtBtn_Interactable_True", BtnInterTime);
            myCamera.transform.position = camPositionForSelection;
            #region CameraFade
            iTween.CameraFadeAdd();
            iTween.CameraFadeFrom(0.5f, fadeOut);
            #endregion
			tablaSet_2.SetActive(true);
			Debug.Log("change texture for character_2");		
            #region Dress Change
            dress1.material.mainTexture = dress2_texture;
            #endregion
            #region Tabla Deactivation
			if (tablaSet_1) {
				tablaSet_1.SetActive (false);
			}
			if (tablaSet_3) {
				tablaSet_3.SetActive (false);
			}
			if (tablaSet_4) {
				tablaSet_4.SetActive (false);
			}
            #endregion
            Theme_Enable_2();
        }
        if (nextClickCount == 0)
        {
            NxtBtn_Interactable_False();
            Invoke("NxtBtn_Interactable_True", BtnInterTime);
            myCamera.transform.position = camPositionForSelection;
            Debug.Log("3");
            #region CameraFade
            iTween.CameraFadeAdd();
            iTween.CameraFadeFrom(0.5f, fadeOut);
            #endregion
            tablaSet_1.SetActive(true);
			Debug.Log("change texture for character_1");
            #region Dress Change
            dress1.material.mainTexture = dress1_texture;
            #endregion
            // Returning to theme 0 hides Previous so the count cannot go below 0.
            prevBtn.SetActive(false);
            nextBtn.SetActive(true);
            #region Tabla Deactivation
			if (tablaSet_2) {
				tablaSet_2.SetActive (false);
			}
			if (tablaSet_3) {
				tablaSet_3.SetActive (false);
			}
			if (tablaSet_4) {
				tablaSet_4.SetActive (false);
			}
            #endregion
            Theme_Enable_1();
        }
        Debug.Log("count::" + nextClickCount);
    }
    #endregion

    #region Camera Position & Rotation
    /// <summary>
    /// Both tweens take one second; a pitch of 90° on x points the camera straight down.
    /// </summary>
    public void CameraUpPosition()
    {
		print ("camposition rotation");
        iTween.MoveTo(myCamera.gameObject, iTween.Hash("x", -2.08, "y", 6.39, "z", 0,
                                    "time", 1.0f,
                                    "easetype", iTween.EaseType.linear));
		iTween.RotateTo(myCamera.gameObject, iTween.Hash("x", 90f, "y", 270, "z", 0,
			"time", 1.0f,
			"easetype", iTween.EaseType.linear));
    }  

    /// <summary>
    /// Stops the Animator on the object named "Character" before the move; the tween itself targets
    /// the character field.
    /// </summary>
    public void CharacterBackPos()
    {
		Debug.Log ("char go back");
		GameObject.Find ("Character").GetComponent<Animator> ().enabled =false;
        // Only x is given, so y and z stay put; CharacterFrontPos moves it back to x 0.42 in half
        // a second.
        iTween.MoveTo(character, iTween.Hash("x", 2.7,
                            "time", 1,
                            "easetype", iTween.EaseType.linear));
    }
    public void CharacterFrontPos()
    {
        iTween.MoveTo(character, iTween.Hash("x", 0.42,
                            "time", 0.5,
                            "easetype", iTween.EaseType.linear));

    }

    #endregion

	/// <summary>
	/// Only enables allUI; it does not change the camera.
	/// </summary>
	public void CamOrtho()
	{
		allUI.SetActive (true);

	}

	public	void	MenuClicked ()
	{
		// Restores the starting view: theme 1 with its buttons, first dress, perspective camera
		// position and rotation, and the character moved to the front.
		GameController.mee.OptionHolder_UI.transform.localScale=new Vector3(0,0,0);
		nextClickCount = 0;
		tablaSet_1.SetActive(true);
		dress1.material.mainTexture = dress1_texture;

		if (tablaSet_2) {
			tablaSet_2.SetActive (false);
		}
		if (tablaSet_3) {
			tablaSet_3.SetActive (false);
		}
		if (tablaSet_4) {
			tablaSet_4.SetActive (false);
		}

		Debug.Log ("Menu clicked");
		// Undoes the off-screen move made by SelectClick.
		selectBtn.transform.position = selectBtnOriginalPos;
		nextBtn.SetActive (true);
		ThemeSelectionBtnsComeFront ();
		myCamera.transform.position = PersCamOriginalPos;
		myCamera.transform.rotation = Quaternion.Euler (22f, 90, 0);
		CharacterFrontPos ();
		GameObject.Find ("Main Camera").GetComponent<MenuCamera> ().enabled=true ;
		CameZoom ();
		// CameZoom has only scheduled RotateCam, so this sets the flag false now. The deferred
		// RotateCam then sets it true again, because isCamRotating is still true.
		MenuCamera.mee._rotateAround = false;
		allUI.SetActive (false);
	}

   
}
