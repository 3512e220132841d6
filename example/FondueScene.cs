/*
 * Builds a fixed scene of game objects and components in code, wired the way a scene file would
 * wire them, and then drives it with one text command at a time. The constructor resets the
 * engine's shared state first. It then creates objects in an order that also sets the order of
 * Awake, Start and Update calls, and which object FindObjectOfType finds first. Load subscribes
 * printing handlers to the events and runs Awake, then Start. Run then advances frames or sends
 * messages to objects found by name, and Describe prints one object's state.
 */
using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The scene, built in code as the scene file would: its objects, their components and the field
/// values set on them. Load runs it; Run takes one typed command.
/// </summary>
public class FondueScene {

	public FondueScene( SystemLanguage planguage, int pwidth, int pheight, string pprefsPath ) {

		// Clear must come first: every new GameObject adds itself to Engine.objects, and the
		// shared time, input and quit flag are reset so a second scene starts from zero.
		Engine.Clear();
		Application.systemLanguage = planguage;
		Screen.width = pwidth;
		Screen.height = pheight;
		// Setting the path clears the in-memory prefs and reads the file back if it exists, so
		// saved settings are in place before any component's Awake or Start runs.
		PlayerPrefs.path = pprefsPath;

		Make( "GameController", null ).AddComponent<GameController>();
		Make( "GameSettings", null ).AddComponent<GameSettings>();
		Make( "LanguageManager", null ).AddComponent<LanguageManager>();
		// Made before the viewport's camera, so Camera.main, which is the first Camera on an
		// active object in creation order, is this one.
		Make( "Camera", null ).AddComponent<Camera>();

		Timer timer = Make( "Timer", null ).AddComponent<Timer>();
		timer.audio = timer.gameObject.AddComponent<AudioSource>();
		// The alarm sound counts as playing for 4 seconds of game time after Play; at 0.1 s a
		// frame that is 40 frames, or "wait 4".
		timer.audio.clipLength = 4.0f;

		UIBackground dark = Background( "BackgroundDark", UIBackgroundType.Dark, UIBackgroundTranslate.Idle );
		UIBackground light = Background( "BackgroundLight", UIBackgroundType.Light, UIBackgroundTranslate.FromBottom );

		UIAspectStretch stretch = Make( "BackgroundDarkSprite", dark.gameObject ).AddComponent<UIAspectStretch>();
		stretch.sprite = stretch.gameObject.AddComponent<UISprite>();

		// Home gets the dark background; the other three screens share the light one.
		BuildHome( dark );
		BuildChallenge( light );
		BuildSettings( light );
		BuildInformations( light );

		UIViewport viewport = Make( "CameraViewport", null ).AddComponent<UIViewport>();
		viewport.gameObject.AddComponent<Camera>();
		viewport.topLeft = Make( "AnchorTopLeft", null ).transform;
		viewport.bottomRight = Make( "AnchorBottomRight", null ).transform;

		ScreenshotTools screenshot = Make( "ScreenshotTools", null ).AddComponent<ScreenshotTools>();
		screenshot.keyCode = KeyCode.F12;
		screenshot.path = ".";

		// Made last, so its Start, which shows Home, runs after every other Start, and its Update
		// runs after every other Update of a frame.
		Make( "UIController", null ).AddComponent<UIController>();

	}

	private void BuildHome( UIBackground pbackground ) {

		UIHome home = MakeScreen<UIHome>( "Home", pbackground );

		GameObject panelTimer = Make( "PanelTimer", home.gameObject );
		home.panelTimer = panelTimer.AddComponent<UIPanel>();

		UITimer graphic = Make( "UITimer", panelTimer ).AddComponent<UITimer>();
		graphic.home = home;
		graphic.sun = Make( "Sun", graphic.gameObject ).transform;
		graphic.cows = Make( "Cows", graphic.gameObject ).transform;
		graphic.star = Make( "Star", graphic.gameObject ).transform;
		graphic.starAnimation = graphic.star.gameObject.AddComponent<Animation>();
		graphic.flower = Make( "Flower", graphic.gameObject ).transform;
		graphic.forkLeft = Make( "ForkLeft", graphic.gameObject ).transform;
		graphic.forkRight = Make( "ForkRight", graphic.gameObject ).transform;
		graphic.logoDE = MakeSprite( "LogoDE", graphic.gameObject, "logo_de" );
		graphic.logoFR = MakeSprite( "LogoFR", graphic.gameObject, "logo_fr" );

		// spriteHigh is the very Sprite instance set on the logo; only the low one is a new
		// sprite.
		UI2DSpriteResolution resolution = graphic.logoDE.gameObject.AddComponent<UI2DSpriteResolution>();
		resolution.spriteHigh = graphic.logoDE.sprite2D;
		resolution.spriteLow = new Sprite( "logo_de_low" );

		GameObject panelAlarm = Make( "PanelAlarm", home.gameObject );
		home.panelAlarm = panelAlarm.AddComponent<UIPanel>();
		panelAlarm.AddComponent<UIAlarm>().panel = home.panelAlarm;

		// Each delegate is bound to this Home instance now; UIButton runs it when its object
		// receives OnClick.
		home.buttonStartTimer = Button( "ButtonStartTimer", home.gameObject, home.OnButtonStartTimer );
		home.buttonStopAlarm = Button( "ButtonStopAlarm", home.gameObject, home.OnButtonStopAlarm );
		home.buttonInformations = Button( "ButtonInformations", home.gameObject, home.OnButtonShowInformations );
		home.buttonHome = Button( "ButtonHome", home.gameObject, home.OnButtonHome );
		home.buttonSettings = Button( "ButtonSettings", home.gameObject, home.OnButtonShowSettings );

		// Keys become text in UILabelLanguage's Start, so these labels stay empty until Load.
		Label( "LabelStartTimer", home.buttonStartTimer.gameObject, "button_start_timer" );
		Label( "LabelStopAlarm", home.buttonStopAlarm.gameObject, "button_stop_alarm" );

	}

	private void BuildChallenge( UIBackground pbackground ) {

		UIChallenge challenge = MakeScreen<UIChallenge>( "Challenge", pbackground );

		Label( "ChallengeHeader", challenge.gameObject, "challenge_header" );

		// Made without Label, so no UILabelLanguage overwrites it; UIChallenge.OnShow fills it
		// with a random challenge text each time the screen is shown.
		challenge.label = Make( "ChallengeText", challenge.gameObject ).AddComponent<UILabel>();
		challenge.label.fontSize = 40;
		challenge.label.width = 1200;
		challenge.label.height = 600;
		challenge.label.gameObject.AddComponent<UILabelFontResolution>();

		ShowUIButton( "ButtonContinue", challenge.gameObject, UIType.Home, "button_continue" );

	}

	private void BuildSettings( UIBackground pbackground ) {

		UISettings settings = MakeScreen<UISettings>( "Settings", pbackground );

		Label( "SettingsHeader", settings.gameObject, "settings_header" );

		// The method is named by a string; UISettings declares OnToggleAudio and OnToggleVibra,
		// each taking a bool, so a rename there must be made here too.
		settings.toggleAudio = Toggle( "ToggleAudio", settings.gameObject, "OnToggleAudio", "settings_alarm_audio" );
		settings.toggleVibra = Toggle( "ToggleVibra", settings.gameObject, "OnToggleVibra", "settings_alarm_vibra" );

		GameObject bar = Make( "SliderBar", settings.gameObject );
		UISliderAspectStretch stretch = bar.AddComponent<UISliderAspectStretch>();
		// Slider values are only read when Apply is clicked; the "slide" command changes a value
		// without saving it.
		settings.sliderDurationMin = Make( "SliderMin", bar ).AddComponent<UISlider>();
		settings.sliderDurationMax = Make( "SliderMax", bar ).AddComponent<UISlider>();
		stretch.thumbMin = settings.sliderDurationMin.transform;
		stretch.thumbMax = settings.sliderDurationMax.transform;

		UIButton apply = Button( "ButtonApply", settings.gameObject, settings.OnButtonApply );
		Label( "LabelApply", apply.gameObject, "button_apply" );

	}

	private void BuildInformations( UIBackground pbackground ) {

		UIInformations informations = MakeScreen<UIInformations>( "Informations", pbackground );

		Label( "InfoHeader", informations.gameObject, "info_header" );

		string[] aliases = { "list", "rules", "collect", "order", "legal" };
		informations.subUIs = new SubUI[aliases.Length];
		for( int i = 0; i < aliases.Length; i++ ) {
			// Turns each alias into an object name with its first letter upper-cased: "list"
			// becomes ViewList, "order" becomes ViewOrder.
			string view = "View" + char.ToUpper( aliases[i][0] ) + aliases[i].Substring( 1 );
			informations.subUIs[i] = Make( view, informations.gameObject ).AddComponent<SubUI>();
			informations.subUIs[i].gameObject.AddComponent<UIPanel>();
			// Index 0 must stay the list, because UIInformations.OnShow shows subUIs[0]'s alias
			// whenever the screen is shown.
			informations.subUIs[i].alias = aliases[i];
		}

		// The list's buttons: two by a SubUI reference, the others by their own alias.
		GameObject list = informations.subUIs[0].gameObject;
		SubUIButton( "ButtonInfoRules", list, informations, informations.subUIs[1], string.Empty, "info_list_rules" );
		SubUIButton( "ButtonInfoCollect", list, informations, informations.subUIs[2], string.Empty, "info_list_collect" );
		SubUIButton( "ButtonInfoOrder", list, informations, null, "order", "info_list_order" );
		SubUIButton( "ButtonInfoLegal", list, informations, null, "legal", "info_list_legal" );
		// Sits on the screen itself, outside every sub view, so it can lead back to the list from
		// any of them.
		SubUIButton( "ButtonInfoList", informations.gameObject, informations, null, "list", "info_header" );

		// Indices 1 to 3 are rules, collect and order, each with a header and a text, e.g. the
		// keys info_rules_header and info_rules_text; legal gets its own four keys below.
		for( int i = 1; i < 4; i++ ) {
			Label( "Label_info_" + aliases[i] + "_header", informations.subUIs[i].gameObject, "info_" + aliases[i] + "_header" );
			Label( "Label_info_" + aliases[i] + "_text", informations.subUIs[i].gameObject, "info_" + aliases[i] + "_text" );
		}
		foreach( string key in new string[] { "legal_header", "legal_concept", "legal_realisation", "legal_order_of" } ) {
			Label( "Label_" + key, informations.subUIs[4].gameObject, key );
		}

		// The shop link lives in the order view and has no UIButton, only UIButtonOpenUrl, which
		// receives the click message.
		GameObject shop = Make( "ButtonShop", informations.subUIs[3].gameObject );
		shop.AddComponent<UIButtonOpenUrl>().urlKey = "url_shop";
		Label( "LabelShop", shop, "button_shop" );

		ShowUIButton( "ButtonBack", informations.gameObject, UIType.Home, "button_back" );

	}

	// -------------------------------------------------------------------------
	// Building blocks of the scene
	// -------------------------------------------------------------------------

	private GameObject Make( string pname, GameObject pparent ) {
		GameObject go = new GameObject( pname );
		// Roots keep a null parent; activeInHierarchy walks up the parents, so deactivating a
		// screen also deactivates everything made under it.
		if( pparent != null ) { go.transform.parent = pparent.transform; }
		return go;
	}

	private UIBackground Background( string pname, UIBackgroundType ptype, UIBackgroundTranslate ptranslation ) {
		GameObject go = Make( pname, null );
		go.AddComponent<UIPanel>();
		UIBackground background = go.AddComponent<UIBackground>();
		background.type = ptype;
		background.translation = ptranslation;
		return background;
	}

	/// <summary>
	/// Each screen is a root object with its own UIPanel, holding a reference to the background it
	/// shares with other screens.
	/// </summary>
	private T MakeScreen<T>( string pname, UIBackground pbackground ) where T : UIBase, new() {
		GameObject go = Make( pname, null );
		go.AddComponent<UIPanel>();
		T screen = go.AddComponent<T>();
		screen.background = pbackground;
		return screen;
	}

	private UIButton Button( string pname, GameObject pparent, Action pclick ) {
		UIButton button = Make( pname, pparent ).AddComponent<UIButton>();
		button.onClick = pclick;
		return button;
	}

	private void ShowUIButton( string pname, GameObject pparent, UIType ptype, string plabelKey ) {
		// No delegate is given, so the button's own OnClick does nothing; SendMessage hands the
		// same OnClick to the UIButtonShowUI beside it.
		GameObject go = Button( pname, pparent, null ).gameObject;
		go.AddComponent<UIButtonShowUI>().type = ptype;
		Label( "Label" + pname, go, plabelKey );
	}

	private void SubUIButton( string pname, GameObject pparent, UIInformations ptarget, SubUI psubUI, string palias, string plabelKey ) {
		UIButtonShowSubUI button = Make( pname, pparent ).AddComponent<UIButtonShowSubUI>();
		button.target = ptarget.gameObject;
		button.subUI = psubUI;
		button.alias = palias;
		Label( "Label" + pname, button.gameObject, plabelKey );
	}

	private UILabel Label( string pname, GameObject pparent, string pkey ) {
		GameObject go = Make( pname, pparent );
		UILabel label = go.AddComponent<UILabel>();
		go.AddComponent<UILabelLanguage>().key = pkey;
		return label;
	}

	private UI2DSprite MakeSprite( string pname, GameObject pparent, string psprite ) {
		UI2DSprite sprite = Make( pname, pparent ).AddComponent<UI2DSprite>();
		sprite.sprite2D = new Sprite( psprite );
		return sprite;
	}

	private UIToggleSwitch Toggle( string pname, GameObject ptarget, string pmethod, string plabelKey ) {
		UIToggleSwitch toggle = Make( pname, ptarget ).AddComponent<UIToggleSwitch>();
		toggle.checkmark = Make( pname + "Checkmark", toggle.gameObject ).transform;
		toggle.onPosition = new Vector3( 40.0f, 0.0f, 0.0f );
		toggle.offPosition = new Vector3( -40.0f, 0.0f, 0.0f );
		toggle.target = ptarget;
		toggle.method = pmethod;
		Label( "Label" + pname, toggle.gameObject, plabelKey );
		return toggle;
	}

	// -------------------------------------------------------------------------
	// Running the scene
	// -------------------------------------------------------------------------

	/// <summary>
	/// Prints each event as it is raised, then runs Awake and Start.
	/// </summary>
	public void Load() {

		// Subscribed before Engine.Load so that events raised during Awake and Start, such as Home
		// shown from UIController.Start, are printed too. Each call adds another set of handlers.
		EventManager.EventSetGameState += ( pstate ) => Engine.Print( "event SetGameState " + pstate );
		EventManager.EventShowUI += ( ptype, plast ) => Engine.Print( "event ShowUI " + ptype + " " + plast );
		EventManager.EventShowBackground += ( ptype ) => Engine.Print( "event ShowBackground " + ptype );
		EventManager.EventSetTimerState += ( pstate ) => Engine.Print( "event SetTimerState " + pstate );
		EventManager.EventSetAlarm += ( pactive ) => Engine.Print( "event SetAlarm " + pactive );
		EventManager.EventSetUIResolution += ( pretina ) => Engine.Print( "event SetUIResolution " + pretina );

		Engine.Load();

	}

	/// <summary>
	/// Any object of the scene by name, inactive ones too.
	/// </summary>
	public GameObject Find( string pname ) {
		// Unlike GameObject.Find, this also matches inactive objects; with repeated names the
		// earliest created wins.
		foreach( GameObject go in Engine.objects ) {
			if( go.name == pname ) { return go; }
		}
		return null;
	}

	public T Get<T>( string pname ) where T : class {
		// The name must exist: Find returns null otherwise, and the call throws.
		return Find( pname ).GetComponent<T>();
	}

	/// <summary>
	/// Runs one command: click NAME, slide NAME VALUE, key NAME, wait SECONDS, show NAME.
	/// </summary>
	public void Run( string pline ) {

		// Runs of spaces count as one, so "  wait   2" works; a blank line does nothing.
		string[] words = pline.Split( new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries );
		if( words.Length == 0 ) { return; }

		switch( words[0] ) {

			case "key":
				KeyCode key;
				// Parsing is case-sensitive against this KeyCode enum, so "F12" works and "f12"
				// prints unknown key.
				if( !Enum.TryParse( words[1], out key ) ) {
					Engine.Print( "unknown key " + words[1] );
					return;
				}
				Input.Press( key );
				// The frame's end clears the input, so the key is down for exactly this one frame.
				Engine.Frame( 0.1f );
				return;

			case "wait":
				// Seconds become 0.1 s frames, rounded: "2.5" gives 25 frames. Invariant culture
				// makes the dot the decimal separator whatever the locale.
				int frames = (int)Math.Round( float.Parse( words[1], CultureInfo.InvariantCulture ) / 0.1f );
				// Stops early once something calls Application.Quit.
				for( int i = 0; i < frames && !Application.hasQuit; i++ ) {
					Engine.Frame( 0.1f );
				}
				return;

		}

		// Any other first word needs an object name; a lone word, known or not, prints "no object
		// " before the command is checked.
		GameObject go = words.Length > 1 ? Find( words[1] ) : null;
		if( go == null ) {
			Engine.Print( "no object " + ( words.Length > 1 ? words[1] : string.Empty ) );
			return;
		}

		switch( words[0] ) {

			case "click":
				// The warning does not stop the send, but Send itself returns on an inactive
				// object, so such a click only prints this line.
				if( !go.activeInHierarchy ) { Engine.Print( go.name + " is not active" ); }
				go.SendMessage( "OnClick" );
				break;

			case "slide":
				// Needs a UISlider on the object and a third word; nothing is notified, and the
				// value waits for whoever reads it.
				go.GetComponent<UISlider>().value = float.Parse( words[2], CultureInfo.InvariantCulture );
				break;

			case "show":
				Engine.Print( Describe( go ) );
				break;

			default:
				Engine.Print( "unknown command " + words[0] );
				break;

		}

	}

	private string Describe( GameObject pgo ) {

		string text = pgo.name + ": active " + pgo.activeInHierarchy;

		UIPanel panel = pgo.GetComponent<UIPanel>();
		if( panel != null ) { text += ", alpha " + panel.alpha.ToString( CultureInfo.InvariantCulture ); }

		UILabel label = pgo.GetComponent<UILabel>();
		// UILabel and UI2DSprite derive from UIWidget, so their objects also get a size part
		// below.
		if( label != null ) { text += ", text \"" + label.text + "\", font " + label.fontSize; }

		UI2DSprite sprite = pgo.GetComponent<UI2DSprite>();
		if( sprite != null ) { text += ", sprite " + sprite.sprite2D.name + ( sprite.enabled ? string.Empty : " (disabled)" ); }

		UIWidget widget = pgo.GetComponent<UIWidget>();
		if( widget != null ) { text += ", size " + widget.width + "x" + widget.height; }

		UISlider slider = pgo.GetComponent<UISlider>();
		if( slider != null ) { text += ", value " + slider.value.ToString( CultureInfo.InvariantCulture ); }

		Transform t = pgo.transform;
		// Only the z angle is shown, with at most one decimal: 90 prints as 90, and 12.34 as 12.3.
		return text + ", position " + t.localPosition + ", scale " + t.localScale + ", rotation " + t.rotation.eulerAngles.z.ToString( "0.#", CultureInfo.InvariantCulture );

	}

}
