/*
 * Builds the game's three scenes in code and registers each builder with Engine under the name
 * that scene loads use. Each builder creates objects through small helpers that return the object
 * they were given or made, so creation, parenting, hiding and shrinking chain on one line. It then
 * adds the game's components, fills their public fields directly and their other fields through
 * reflection with Set. Buttons get their handlers as Action listeners: method groups, lambdas, or
 * methods bound by name through Handler.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's three scenes, built in code as Unity would load them: objects named as the scripts
/// find them, the fields the Inspector would set, buttons wired to their handlers. Art is a blank
/// placeholder with a name.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// These names must match the strings passed to scene loads: Program loads Menu, and
	/// MainMenu.PlayClick loads Loading after setting Game as the next level.
	/// </summary>
	public static void Register ()
	{
		Engine.Register ("Menu", Menu);
		Engine.Register ("Loading", Loading);
		Engine.Register ("Game", Game);
	}

	/// <summary>
	/// x, y and z are a local position, relative to parent when one is given; parent is set first,
	/// so the position is read against it.
	/// </summary>
	static GameObject New (string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		GameObject o = new GameObject (name);
		// A null parent is checked here because parent.transform would throw.
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3 (x, y, z);
		return o;
	}

	/// <summary>
	/// Returns its argument so it can wrap a builder call inline.
	/// </summary>
	static GameObject Hidden (GameObject o)
	{
		o.SetActive (false);
		return o;
	}

	/// <summary>
	/// Zero scale leaves the object active, so its scripts run and lookups by name still reach it,
	/// while it has no size.
	/// </summary>
	static GameObject Shrunk (GameObject o)
	{
		o.transform.localScale = new Vector3 (0, 0, 0);
		return o;
	}

	static GameObject Button (string name, GameObject parent, params Action[] onClick)
	{
		// A button is a Picture with a Button added; the actions become onClick listeners in the
		// order given, so SettingClose scales out, stops the particles and then hides Setting.
		GameObject o = Picture (name, parent);
		Button button = o.AddComponent<Button> ();
		foreach (Action call in onClick)
			button.onClick.AddListener (call);
		return o;
	}

	static GameObject Picture (string name, GameObject parent = null)
	{
		GameObject o = New (name, parent);
		// The sprite takes the lowercased object name, so Play gets the sprite play, which show
		// prints.
		o.AddComponent<Image> ().sprite = new Sprite { name = name.ToLower () };
		return o;
	}

	static AudioSource Audio (GameObject o, string clip = null, bool playOnAwake = false)
	{
		AudioSource source = o.AddComponent<AudioSource> ();
		// Without a clip name the source gets no clip; playOnAwake defaults to false here.
		source.clip = clip == null ? null : Clip (clip);
		source.playOnAwake = playOnAwake;
		return source;
	}

	static AudioClip Clip (string name)
	{
		return new AudioClip { name = name };
	}

	static Action Handler (object target, string method)
	{
		// Binds a method on target by its exact name; the method must take no arguments and return
		// void to match Action, or building the scene throws ArgumentException.
		return (Action)Delegate.CreateDelegate (typeof(Action), target, method);
	}

	static void Set (object target, string field, object value)
	{
		// Also reaches non-public fields; a name not found makes GetField return null, and the
		// call then throws NullReferenceException.
		target.GetType ().GetField (field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue (target, value);
	}

	static Camera MainCamera (float x, float y, float z)
	{
		return New ("Main Camera", null, x, y, z).AddComponent<Camera> ();
	}

	static void Menu ()
	{
		// Each scene makes its own Main Camera because a load replaces the whole scene.
		MainCamera (0, 0, -10);
		GameObject sound = New ("MenuSound");
		MenuSound music = sound.AddComponent<MenuSound> ();
		music.mAudioSource = Audio (sound);
		music.mAudioClip = new[] { Clip ("menu_music_1"), Clip ("menu_music_2"), Clip ("menu_music_3") };
		MainMenu menu = New ("MainMenu").AddComponent<MainMenu> ();
		Button ("Play", null, menu.PlayClick).AddComponent<ButtonPingPong> ();

		GameObject setting = New ("Setting");
		SettingHandler settings = setting.AddComponent<SettingHandler> ();
		settings.setting_UI = Shrunk (Picture ("SettingBoard", setting));
		// popUpBoard is the Image on SettingBoard itself, not on a child.
		settings.popUpBoard = settings.setting_UI.GetComponent<Image> ();
		settings.timuztxt = Picture ("SettingTitle", settings.setting_UI).GetComponent<Image> ();
		settings.tablas = Picture ("SettingTablas", settings.setting_UI);
		settings.d1 = Picture ("SettingDrum1", settings.setting_UI);
		settings.d2 = Picture ("SettingDrum2", settings.setting_UI);
		// The panel and the particles are built hidden, while the board and its four buttons are
		// shrunk instead.
		settings.panel = Hidden (Picture ("SettingPanel", setting));
		settings.particleEffect = Hidden (New ("SettingParticles", setting));
		settings.mgBtn = Shrunk (Button ("SettingMoreGames", settings.setting_UI, settings.MoreGamesClick));
		settings.rateBtn = Shrunk (Button ("SettingRate", settings.setting_UI, settings.RateClick));
		settings.shareBtn = Shrunk (Button ("SettingShare", settings.setting_UI, settings.ShareClick));
		settings.closeBtn = Shrunk (Button ("SettingClose", settings.setting_UI, settings.SettingBtnsScaleOut, settings.DeactivateParticleEffect, () => setting.SetActive (false)));
		// Setting is hidden only after its children are built, so they stay active themselves but
		// are inactive in the hierarchy until SettingsBtn activates Setting.
		Hidden (setting);
		Button ("SettingsBtn", null, () => setting.SetActive (true));

		GameObject fade = Picture ("FadeImage");
		// The fade script's btn is the Image on its own object.
		fade.AddComponent<FadeWithCanvas> ().btn = fade.GetComponent<Image> ();
		TablaAnim drums = New ("TablaAnim").AddComponent<TablaAnim> ();
		drums.d1 = Picture ("MenuDrum1");
		drums.d2 = Picture ("MenuDrum2");
		drums.effectTypeD1 = drums.effectTypeD2 = iTween.EaseType.easeInOutCubic;
		GameObject symbol = New ("MusicSymbol");
		symbol.AddComponent<Renderer> ().material = new Material { name = "music_symbol" };
		symbol.AddComponent<EffectAlpha> ();
		// SpawnMusic receives the MusicSymbol object built just above, with its material and
		// EffectAlpha, passed through Engine.Asset.
		New ("SpawnMusic").AddComponent<SpawnMusic> ().musicSymbol = Engine.Asset (symbol);
		New ("PushNotificator").AddComponent<PushNotificator> ();
		New ("GameEnums").AddComponent<GameEnums> ();
		New ("gameConfigs").AddComponent<gameConfigs> ();
	}

	static void Loading ()
	{
		MainCamera (0, 0, -10);
		LoadGameScript load = New ("LoadGame").AddComponent<LoadGameScript> ();
		// These fields are set through Set, which also reaches non-public fields.
		Set (load, "_loadingText", New ("LoadingText").AddComponent<Text> ());
		Set (load, "_ProgressBar", new Material { name = "progress_bar" });
	}

	static void Game ()
	{
		// The drums sit at (-2, 0, 0) and the camera at (-16, 4, -2), turned by Euler (22, 90, 0);
		// MenuCamera turns the camera around the drums at 20 degrees a second while its
		// _rotateAround is set.
		GameObject drums = New ("Tabla", null, -2, 0, 0);
		Camera camera = MainCamera (-16, 4, -2);
		camera.transform.rotation = Quaternion.Euler (22, 90, 0);
		MenuCamera turn = camera.gameObject.AddComponent<MenuCamera> ();
		turn.target = drums.transform;
		turn.speed = 20;
		// Character stands at local x 0.42 with an Animator, and later gets the Dress renderer as
		// a child.
		GameObject character = New ("Character", null, 0.42f);
		character.AddComponent<Animator> ();
		GameObject ui = New ("UI");
		ui.AddComponent<Canvas> ();

		ThemeSelection themes = New ("ThemeSelection").AddComponent<ThemeSelection> ();
		// Only the first tabla set starts visible; sets 2 to 4 are built hidden under the drums.
		themes.tablaSet_1 = New ("TablaSet1", drums);
		themes.tablaSet_2 = Hidden (New ("TablaSet2", drums));
		themes.tablaSet_3 = Hidden (New ("TablaSet3", drums));
		themes.tablaSet_4 = Hidden (New ("TablaSet4", drums));
		themes.allUI = ui;
		themes.myCamera = camera;
		themes.Ratepopup = New ("RatePopup").AddComponent<Canvas> ();
		// Each popup's Canvas is disabled as a component, so its object and its Yes and No buttons
		// stay active.
		themes.Ratepopup.enabled = false;
		themes.Ratetext = New ("RateText", themes.Ratepopup.gameObject).AddComponent<Text> ();
		Button ("YesRate", themes.Ratepopup.gameObject, themes.YesRate);
		Button ("NoRate", themes.Ratepopup.gameObject, themes.Norate);
		themes.Sharepopup = New ("SharePopup").AddComponent<Canvas> ();
		themes.Sharepopup.enabled = false;
		themes.Sharetext = New ("ShareText", themes.Sharepopup.gameObject).AddComponent<Text> ();
		Button ("YesShare", themes.Sharepopup.gameObject, themes.YesShare);
		Button ("NoShare", themes.Sharepopup.gameObject, themes.Noshare);
		themes.character = character;
		themes.selectBtn = Button ("Select", null, themes.SelectClick);
		themes.nextBtn = Button ("Next", null, themes.NextClick);
		themes.prevBtn = Button ("Previous", null, themes.PreviousClick);
		themes.backBtn = Button ("Back", null, themes.BackClick);
		themes.dress1_texture = new Texture { name = "dress_1" };
		themes.dress2_texture = new Texture { name = "dress_2" };
		themes.dress3_texture = new Texture { name = "dress_3" };
		themes.dress4_texture = new Texture { name = "dress_4" };
		themes.dress1 = New ("Dress", character).AddComponent<Renderer> ();
		themes.dress1.material = new Material { name = "dress", mainTexture = themes.dress1_texture };
		// Each lock is a hidden picture; the ShareUnlock and RateUnlock buttons sit under locks 2
		// and 4, and lock 3 has no button.
		themes.theme_2 = Hidden (Picture ("Lock2"));
		Button ("ShareUnlock", themes.theme_2, themes.UnlockShare);
		themes.theme_3 = Hidden (Picture ("Lock3"));
		themes.theme_4 = Hidden (Picture ("Lock4"));
		Button ("RateUnlock", themes.theme_4, themes.Chekratepopup);
		themes.comingsoon = Hidden (Picture ("ComingSoon"));
		GameObject levelSound = New ("LevelSelection_Sound");
		// With playOnAwake set, the level-selection source plays once it is switched on, then
		// loops.
		Audio (levelSound, "level_selection", true).loop = true;

		// Both drum heads' rings: screen point (x, y) is world (x, y), and the inner ring lies
		// nearest the camera, so it wins where the rings overlap.
		TablaController tabla = New ("TablaController").AddComponent<TablaController> ();
		// All six sources sit on the TablaController object, one per field, and each of the six
		// clips is named after its field.
		foreach (string field in new[] { "audsrc", "audsrc2", "audsrc3", "audsrc4", "audsrc5", "audsrc6" })
			Set (tabla, field, Audio (tabla.gameObject));
		foreach (string clip in new[] { "MidClip", "OuterClip", "ExternalClip", "MidClip1", "OuterClip1", "ExternalClip1" })
			Set (tabla, clip, Clip (clip));
		tabla.TablaCap = New ("TablaCap", drums);
		tabla.TablaCap2 = New ("TablaCap2", drums);
		// Both caps share one scale, (105, 90, 105).
		tabla.TablaCap.transform.localScale = tabla.TablaCap2.transform.localScale = new Vector3 (105, 90, 105);
		foreach (int head in new[] { 1, 2 })
			foreach (var ring in new[] { ("External", 90f, 0f), ("Outer", 60f, -1f), ("Mid", 30f, -2f) })
				New (ring.Item1 + "_" + head, null, head == 1 ? 300 : 700, 200, ring.Item3).AddComponent<SphereCollider> ().radius = ring.Item2;
		tabla.tutorialComplete = Hidden (Picture ("TutorialComplete"));
		tabla.hand = Picture ("Hand");
		tabla.hand.transform.localPosition = new Vector3 (-350, -300, 0);
		tabla.myParticle = new GameObject[6];
		// The six particle objects, Particle1 to Particle6, pass through Engine.Asset into the
		// array in that order.
		for (int i = 0; i < 6; i++)
			tabla.myParticle[i] = Engine.Asset (New ("Particle" + (i + 1)));

		GameObject head2 = New ("Tabla2Head", null, 500, 500);
		TablaController2 tabla2 = head2.AddComponent<TablaController2> ();
		tabla2.audsrc = Audio (head2);
		tabla2.audsrc2 = Audio (head2);
		tabla2.audsrc3 = Audio (head2);
		tabla2.ExternalClip1 = Clip ("Head2External");
		tabla2.OuterClip1 = Clip ("Head2Outer");
		tabla2.MidClip1 = Clip ("Head2Mid");
		// The end markers sit at local x 90, 60 and 30 from the head at (500, 500), that is world
		// (590, 500), (560, 500) and (530, 500).
		tabla2.ExtEnd = New ("Head2ExtEnd", head2, 90);
		tabla2.OuterEnd = New ("Head2OuterEnd", head2, 60);
		tabla2.MidEnd = New ("Head2MidEnd", head2, 30);
		tabla2.TablaCap = New ("Head2Cap", head2);

		// Each pad is a picture with a clipless AudioSource and its pad script; the clips are set
		// in the loop below.
		Audio (Picture ("Red")).gameObject.AddComponent<RedButton> ();
		Audio (Picture ("White")).gameObject.AddComponent<WhiteButton> ();
		Audio (Picture ("Blue")).gameObject.AddComponent<BlueButton> ();
		Audio (Picture ("Yellow")).gameObject.AddComponent<YellowButton> ();
		Audio (Picture ("Orange")).gameObject.AddComponent<OrangeButton> ();
		Audio (Picture ("Green")).gameObject.AddComponent<GreenButton> ();
		foreach (string pad in new[] { "Red", "White", "Blue", "Yellow", "Orange", "Green" })
			GameObject.Find (pad).GetComponent<AudioSource> ().clip = Clip ("pad_" + pad.ToLower ());

		GameController game = ui.AddComponent<GameController> ();
		// The tambura source sits on the button, plays on awake and loops, but starts disabled, so
		// it sounds only once something enables it.
		AudioSource drone = Audio (Button ("TamburaBtn", ui, game.TamburaClick), "tambura", true);
		drone.loop = true;
		drone.enabled = false;
		Button ("RecordBtn", ui, game.RecordClick);
		Button ("PlayBtn", ui, game.PlayClicked);
		Button ("OtherOptionsBtn", ui, game.OtherOptionButtonClick1).transform.localPosition = new Vector3 (-432, 0, 0);
		Picture ("SlideBar", ui).transform.localPosition = new Vector3 (-430, 0, 0);
		// Skip is handled by TablaController, while GameController keeps a reference to the
		// button.
		game.SkipBtn = Button ("Skip", ui, tabla.SkipBtnClick);
		game.SkipBtn.transform.localPosition = new Vector3 (-1081, 0, 0);
		game.okBtn = Hidden (Button ("OK", ui, game.OkButtonClick));
		game.recordFirstImg = Picture ("RecordFirst", ui);
		game.recordFirstText = New ("RecordFirstText", game.recordFirstImg).AddComponent<Text> ();
		game.otherOptionHolder_UI = New ("OtherOptionHolder", ui, -185);
		Button ("SongsBtn", game.otherOptionHolder_UI, game.SoundSelectionClicked);
		Button ("SavedBtn", game.otherOptionHolder_UI, game.SavedSoundsBtnClicked);
		Button ("OptionsBtn", game.otherOptionHolder_UI, game.OptionButtonClick);
		// MenuClicked leaves the level-selection music hidden, so its button shows it again.
		Button ("ThemesBtn", game.otherOptionHolder_UI, themes.MenuClicked, () => levelSound.SetActive (true));
		// OptionHolder and its four buttons start at zero scale.
		game.OptionHolder_UI = Shrunk (New ("OptionHolder", ui));
		game.mgBtn = Button ("MoreGamesBtn", game.OptionHolder_UI, game.MoreGamesClick);
		game.shareBtn = Button ("ShareBtn", game.OptionHolder_UI, game.ShareClick);
		game.menuBtn = Button ("MenuBtn", game.OptionHolder_UI, game.MenuClick);
		game.closeBtn = Button ("CloseBtn", game.OptionHolder_UI, game.CloseClick);
		game.rightArr = new Sprite { name = "right_arrow" };
		game.leftArr = new Sprite { name = "left_arrow" };
		game.rightArrBar = new Sprite { name = "right_arrow_bar" };
		game.leftArrBar = new Sprite { name = "left_arrow_bar" };

		game.songSelectionHolder_UI = Shrunk (New ("SongsSelectionHolder"));
		SongsSelectionHolder songs = game.songSelectionHolder_UI.AddComponent<SongsSelectionHolder> ();
		Audio (songs.gameObject);
		GameObject list = New ("SongList", songs.gameObject);
		SwipeScript swipe = list.AddComponent<SwipeScript> ();
		swipe._max = 5;
		swipe._distance = -1;
		swipe.backBoard = New ("SongBoard", songs.gameObject).AddComponent<GUITexture> ();
		// The song board's screen rectangle starts at x 100, y 100 and is 400 wide and 500 high.
		swipe.backBoard.pixelInset = new Rect (100, 100, 400, 500);
		// Handler binds these by exact name, so the strings must match SongsSelectionHolder's
		// method names as written.
		string[] play = { "FirstSong", "SecondSong", "ThirdSong", "ForthSong", "FifthSong", "SixthSong", "SeventhSong", "EightSong", "NingthSong", "TenthSong" };
		for (int i = 1; i <= 10; i++) {
			// For i = 3, field song3 gets clip song_3, and row Song3 gets Pause3 bound to Pause3
			// and Play3 bound to ThirdSong.
			Set (songs, "song" + i, Clip ("song_" + i));
			GameObject row = New ("Song" + i, list);
			Button ("Pause" + i, row, Handler (songs, "Pause" + i));
			Button ("Play" + i, row, Handler (songs, play[i - 1]));
		}
		Button ("SongsClose", songs.gameObject, game.CloseClick);

		game.savedSoundHolder_UI = Shrunk (New ("SavedSoundsHolder"));
		SavedSoundsHolder saved = game.savedSoundHolder_UI.AddComponent<SavedSoundsHolder> ();
		saved.playButtons = new GameObject[10];
		tabla.songText = new Text[10];
		for (int i = 1; i <= 10; i++) {
			// A copy is made each iteration because a for loop's i is one variable; lambdas
			// capturing i would all see 11 after the loop.
			int slot = i;
			GameObject row = New ("SavedSong" + i, saved.gameObject);
			// Each row's Text becomes TablaController.songText[i - 1], at the same index as its
			// play button in playButtons.
			tabla.songText[i - 1] = row.AddComponent<Text> ();
			GameObject slotPlay = Button ("SlotPlay" + i, row, () => tabla.getalldata (slot));
			// The second listener hides the slot's play button after getalldata runs;
			// SavedSoundsHolder.ActiveAllSoundPlayButtons shows all ten again.
			slotPlay.GetComponent<Button> ().onClick.AddListener (() => slotPlay.SetActive (false));
			saved.playButtons[i - 1] = slotPlay;
		}
		Button ("SavedClose", saved.gameObject, game.CloseClick);
		// The whole UI is hidden once built, with every child inside it.
		Hidden (ui);

		// The Menu scene's gameConfigs is gone after the load, so Game makes its own.
		New ("gameConfigs").AddComponent<gameConfigs> ();
		New ("PlusButtonsAPIExample").AddComponent<PlusButtonsAPIExample> ();
	}
}
