/*
 * Home page that drives the game loop. It starts the timer, switches the start and stop buttons on
 * timer and alarm events, and hands over to the challenge page when the alarm is stopped. The back
 * key and the home button reset the game state to Idle, and Timer answers that reset by stopping.
 */
using UnityEngine;


public class UIHome : UIBase {

	public UIButton buttonStartTimer;
	public UIButton buttonStopAlarm;
	public UIButton buttonInformations;
	public UIButton buttonHome;
	public UIButton buttonSettings;

	public UIPanel panelTimer;
	public UIPanel panelAlarm;

	public override void Awake() {

		base.Awake();
		// Set after base.Awake; the base only subscribes here and reads type later, when an event
		// arrives.
		type = UIType.Home;
		backgroundType = UIBackgroundType.Dark;

		EventManager.EventSetTimerState += HandleEventSetTimerState;
		EventManager.EventSetAlarm += HandleEventSetAlarm;

	}

	public override void OnDestroy() {

		base.OnDestroy();
		EventManager.EventSetTimerState -= HandleEventSetTimerState;
		EventManager.EventSetAlarm -= HandleEventSetAlarm;

	}

	protected override void OnShow() {

		base.OnShow();

		NGUITools.SetActive( buttonStartTimer.gameObject,	true );
		NGUITools.SetActive( buttonStopAlarm.gameObject,	false );
		NGUITools.SetActive( buttonInformations.gameObject,	true );
		NGUITools.SetActive( buttonHome.gameObject, 		false );
		NGUITools.SetActive( buttonSettings.gameObject, 	true );

		// Returning to this page mid-game restarts the countdown; StartTimer changes nothing if
		// the timer is already Running.
		if( GameController.Instance.State == GameState.Running ) {
			OnButtonStartTimer();
		}
		
	}

	/// <summary>
	/// Stopping the alarm only hides the stop button; the start button stays hidden until OnShow
	/// runs again.
	/// </summary>
	private void HandleEventSetAlarm (bool pactive) {

		if( pactive ) {
			NGUITools.SetActive( buttonStopAlarm.gameObject, true );
			NGUITools.SetActive( buttonStartTimer.gameObject, false );
		} else {
			NGUITools.SetActive( buttonStopAlarm.gameObject, false );
		}

	}

	private void HandleEventSetTimerState (TimerState pstate) {

		if( pstate == TimerState.Running ) {
			NGUITools.SetActive( buttonStartTimer.gameObject, false );
			NGUITools.SetActive( buttonSettings.gameObject, true );
		}

	}

	public void OnButtonStartTimer() {

		Timer.Instance.StartTimer();

	}

	/// <summary>
	/// The state check means a second tap, or a tap on the timer graphic outside an alarm, does
	/// nothing.
	/// </summary>
	public void OnButtonStopAlarm() {

		if( Timer.Instance.State == TimerState.Alarm ) {

			Timer.Instance.SetAlarm( false );
			UIController.Instance.ShowUI( UIType.Challenge );

		}

	}

	public void OnButtonShowSettings() {
		UIController.Instance.ShowUI( UIType.Settings );
	}

	public void OnButtonHome() {
		GameController.Instance.SetGameState( GameState.Idle );
		UIController.Instance.ShowUI( UIType.Home );
	}

	public void OnButtonShowInformations() {
		UIController.Instance.ShowUI( UIType.Informations );
	}

	protected override void OnUpdate () {

		base.OnUpdate();

		// Escape is the Android back key. With the timer Idle the app quits; while Running or in
		// Alarm, the game resets to the home page.
		if( Input.GetKeyDown( KeyCode.Escape ) ) { // BACK

			if( Timer.Instance.State == TimerState.Idle ) {
				Application.Quit();
			}

			if( Timer.Instance.State == TimerState.Running || Timer.Instance.State == TimerState.Alarm ) {
				OnButtonHome();
			}

		}

	}

}
