/*
 * Runs the random countdown between alarms as a state machine with Idle, Running and Alarm states,
 * and plays the alarm sound and vibration. StartTimer draws a duration from the settings, and
 * Update counts it down and switches to Alarm at zero. SetAlarm, or a game state change to Idle,
 * brings the timer back to Idle. Every actual state change is broadcast through EventManager so
 * the UI can react.
 */
using UnityEngine;

public class Timer : MonoBehaviour {

	private static Timer instance;

	public AudioSource audio;

	string nameDebug = string.Empty;
	TimerState state = TimerState.Idle;
	float t_timer;
	/// <summary>
	/// Vibrations still due for the current sound cycle; it is reset to 5 each time the clip is
	/// replayed.
	/// </summary>
	int vibraCount;

	float vibraFreq = 0.9f;
	float alarmFreq = 1.0f;

	float t_vibraFreq;
	float t_alarmFreq;

	public static Timer Instance {
		get {
			if( instance == null ) {
				instance = FindObjectOfType<Timer>();
			}
			return instance;
		}
	}

	public TimerState State {
		get { return state; }
	}

	private void Awake() {
		nameDebug = gameObject.name;

		EventManager.EventSetGameState += HandleEventSetGameState;
	}

	private void OnDestroy() {
		EventManager.EventSetGameState -= HandleEventSetGameState;
	}

	private void HandleEventSetGameState (GameState pstate)
	{
		if( pstate == GameState.Idle ) {
			StopTimer();
		}
	}

	/// <summary>
	/// Returns false and broadcasts nothing when the state is unchanged, so calling StartTimer
	/// while already Running keeps the current countdown.
	/// </summary>
	private bool SetState( TimerState pstate ) {

		if( state == pstate ) {
			return false;
		}

		state = pstate;
		EventManager.CallEventSetTimerState( pstate );

		return true;

	}

	private void Update () {

		if( state == TimerState.Running ) {

			// MoveTowards clamps at exactly 0, so this equality is reached; because the check
			// comes before the step, the alarm fires one frame after the countdown ends.
			if( t_timer == 0.0f ) {
				SetAlarm( true );
			}

			t_timer = Mathf.MoveTowards( t_timer, 0.0f, Time.deltaTime );

		}

		if( state == TimerState.Alarm ) {

			// ---- ACUSTIC ---- //

			if( !audio.isPlaying ) {

				// After each clip finishes, waits alarmFreq seconds before playing it again;
				// SetAlarm zeroes t_alarmFreq, so the first play is immediate.
				if( ( t_alarmFreq = Mathf.MoveTowards( t_alarmFreq, 0.0f, Time.deltaTime ) ) == 0.0f ) {
					t_alarmFreq = alarmFreq;
					audio.Play();
					vibraCount = 5;
				}

			}

			// ---- VIBRATION ---- //

			if( GameSettings.Instance.AlarmVibra && vibraCount > 0 ) {

				// Gives up to five vibrations per clip, vibraFreq seconds apart, and only while
				// the vibration setting is on.
				if( ( t_vibraFreq = Mathf.MoveTowards( t_vibraFreq, 0.0f, Time.deltaTime ) ) == 0.0f ) {
					t_vibraFreq = vibraFreq;
					Handheld.Vibrate();
					vibraCount -= 1;
				}

			}

		}

	}

	public bool StartTimer() {

		if( !SetState( TimerState.Running ) ) {
			return false;
		}

		float durationMin = GameSettings.Instance.AlarmDurationMinInMinutes;
		float durationMax = GameSettings.Instance.AlarmDurationMaxInMinutes;

		// convert to sec
		float tmin = durationMin * 60.0f;
		float tmax = durationMax * 60.0f;

		// E.g. settings of 2 and 5 minutes give a countdown between 120 and 300 seconds.
		t_timer = Random.Range( tmin, tmax );

		Debugger.Log( "Timer duration [" + t_timer + "] - min/max (minutes): " + durationMin + "/" + durationMax + " - min/max (sec): " + tmin + "/" + tmax );

		return true;

	}

	public bool StopTimer() {

		if( !SetState( TimerState.Idle ) ) {
			return false;
		}

		return true;

	}

	/// <summary>
	/// Turning the alarm off returns to Idle, not Running, so the next round needs StartTimer. The
	/// alarm event is raised even when the state did not change.
	/// </summary>
	public void SetAlarm( bool pactive ) {

		if( pactive ) {
			SetState( TimerState.Alarm );
			audio.Stop();
			t_alarmFreq = 0.0f;
		} else {
			SetState( TimerState.Idle );
		}

		EventManager.CallEventSetAlarm( pactive );

	}

}
