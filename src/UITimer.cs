/*
 * Animates the timer graphic. While the timer runs, the sun, cows, star, flower and forks move. On
 * each timer state change it sets new targets for logo size and wobble, and Update eases toward
 * those targets every frame. Clicking the graphic acts like the home page's stop-alarm button.
 */
using UnityEngine;

public class UITimer : MonoBehaviour {

	public Animation starAnimation;

	public Transform sun;
	public Transform cows;
	public Transform star;
	public Transform flower;
	public Transform forkLeft;
	public Transform forkRight;
	public UI2DSprite logoDE;
	public UI2DSprite logoFR;
	public Transform logo;

	private float wobbleFactor;
	private float wobbleFactorTarget;
	private float t_sun;
	private float logoScaleFactor = 1.0f;
	private float logoScaleFactorTarget = 1.0f;

	/// <summary>
	/// Must be assigned, because OnClick forwards to it without a null check.
	/// </summary>
	public UIHome home;

	private void Awake() {

	}

	private void Start () {
	
		// Runs in Start, so LanguageManager.Awake has already set the language; the logo for the
		// other language is disabled.
		if( LanguageManager.language == LanguageType.FR ) {
			logo = logoFR.transform;
			logoDE.enabled = false;
		} else {
			logo = logoDE.transform;
			logoFR.enabled = false;
		}

		EventManager.EventSetTimerState += HandleEventSetTimerState;

	}

	private void OnDestroy () {

		EventManager.EventSetTimerState -= HandleEventSetTimerState;

	}

	/// <summary>
	/// Every change resets to a full-size logo and no wobble. Running then shrinks the logo to
	/// zero; Alarm starts the wobble and stops the star animation.
	/// </summary>
	private void HandleEventSetTimerState (TimerState pstate) {

		logoScaleFactorTarget = 1.0f;
		wobbleFactorTarget = 0.0f;
		starAnimation.Play();

		if( pstate == TimerState.Running ) {
			logoScaleFactorTarget = 0.0f;
		}

		if( pstate == TimerState.Alarm ) {
			wobbleFactorTarget = 1.0f;
			starAnimation.Stop();
		}

	}

	private void Update () {

		if( Timer.Instance.State == TimerState.Running ) {

			// Ticks the sun 20° once per second instead of turning it smoothly.
			if( ( t_sun = Mathf.MoveTowards( t_sun, 0.0f, Time.deltaTime ) ) == 0.0f ) {
				t_sun = 1.0f;
				sun.Rotate( new Vector3( 0.0f, 0.0f, -20.0f ) );
			}

			cows.Rotate( new Vector3( 0.0f, 0.0f, 10.0f ) * Time.deltaTime );
			star.Rotate( new Vector3( 0.0f, 0.0f, -10.0f ) * Time.deltaTime );
			flower.Rotate( new Vector3( 0.0f, 0.0f, 10.0f ) * Time.deltaTime );

			// The left fork swings between -90° and 0° and the right fork mirrors it between 0°
			// and 90°, with a full cycle about every 3.14 seconds.
			forkLeft.rotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, -45.0f + Mathf.Sin( Time.time * 2.0f ) * 45.0f ) );
			forkRight.rotation = Quaternion.Euler( new Vector3( 0.0f, 0.0f, 45.0f + Mathf.Sin( Time.time * 2.0f ) * -45.0f ) );

		}

		wobbleFactor = Mathf.Lerp( wobbleFactor, wobbleFactorTarget, 4.0f * Time.deltaTime );
		logoScaleFactor = Mathf.Lerp( logoScaleFactor, logoScaleFactorTarget, 12.0f * Time.deltaTime );

		float scale = 0.0f;

		// At full wobble the logo pulses between 1 and 1.2 times logoScaleFactor; with no wobble
		// it equals logoScaleFactor.
		scale = ( 1.0f + ( Mathf.Sin( Time.time * 6.0f ) + 1.0f ) * 0.1f * wobbleFactor ) * logoScaleFactor;
		logo.localScale = new Vector3( scale, scale, scale );

		// At full wobble the whole graphic pulses up to 1.2 and the star below up to 1.4.
		scale = 1.0f + ( Mathf.Sin( Time.time * 4.0f ) + 1.0f ) * 0.1f * wobbleFactor;
		transform.localScale = new Vector3( scale, scale, scale );

		scale = 1.0f + ( Mathf.Sin( Time.time * 8.0f ) + 1.0f ) * 0.2f * wobbleFactor;
		star.localScale = new Vector3( scale, scale, scale );

	}

	private void OnClick() {

		home.OnButtonStopAlarm();

	}

}
