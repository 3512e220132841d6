/*
 * Checks the main loop from start to quit. This covers the default settings and the language logo
 * at start, a timer with a random delay inside the default timeframe, the repeating alarm with its
 * vibrations, and what the Escape key does in each state. Each wait of 181 seconds passes the
 * default three-minute maximum, so the alarm has rung by then.
 */
using UnityEngine;
using Xunit;

public class GameLoopTests : SceneTest {

	[Fact]
	public void StartLoadsDefaultsAndShowsHomeWithTheLogoOfTheLanguage() {

		Start( SystemLanguage.German );

		Assert.Equal( 1.0f, GameSettings.Instance.AlarmDurationMinInMinutes );
		Assert.Equal( 3.0f, GameSettings.Instance.AlarmDurationMaxInMinutes );
		Assert.True( GameSettings.Instance.AlarmAudio && GameSettings.Instance.AlarmVibra );
		Assert.Equal( 1.0f, AudioListener.volume );
		Assert.Equal( SleepTimeout.NeverSleep, Screen.sleepTimeout );
		Assert.Equal( 1.0f, Alpha( "Home" ) );
		Assert.True( Active( "ButtonStartTimer" ) );
		Assert.Equal( LanguageType.DE, LanguageManager.language );
		Assert.True( scene.Get<UI2DSprite>( "LogoDE" ).enabled );
		Assert.False( scene.Get<UI2DSprite>( "LogoFR" ).enabled );

		Start( SystemLanguage.French );

		Assert.Equal( LanguageType.FR, LanguageManager.language );
		Assert.True( scene.Get<UI2DSprite>( "LogoFR" ).enabled );
		Assert.False( scene.Get<UI2DSprite>( "LogoDE" ).enabled );

	}

	[Fact]
	public void StartButtonRunsTheTimerWithARandomDelayInTheTimeframe() {

		Start();
		// The delay is read from the log line the timer writes when it starts. The defaults of 1
		// and 3 minutes give a range of 60 to 180 seconds.
		float delay = Delay( Run( "click ButtonStartTimer", "wait 1" ) );

		Assert.InRange( delay, 60.0f, 180.0f );
		Assert.Equal( TimerState.Running, Timer.Instance.State );
		Assert.Equal( GameState.Running, GameController.Instance.State );
		Assert.False( Active( "ButtonStartTimer" ) );
		Assert.True( scene.Find( "LogoDE" ).transform.localScale.x < 0.01f );
		Assert.NotEqual( 0.0f, scene.Find( "Sun" ).transform.rotation.eulerAngles.z );

	}

	[Fact]
	public void AlarmRepeatsTheSoundAndVibratesFiveTimesPerSound() {

		Start();
		string text = Run( "click ButtonStartTimer", "wait 181", "wait 10" );

		Assert.Equal( TimerState.Alarm, Timer.Instance.State );
		Assert.Equal( 1.0f, Alpha( "PanelAlarm" ) );
		Assert.True( Active( "ButtonStopAlarm" ) );
		Assert.True( scene.Find( "UITimer" ).transform.localScale.x > 1.0f );

		// The first piece is the text before the first sound, so more than three pieces means at
		// least three sounds. Pieces 1 and 2 each hold everything logged between two sounds.
		string[] sounds = text.Split( "sound Timer" );
		Assert.True( sounds.Length > 3 );
		Assert.Equal( 5, Count( sounds[1], "vibrate" ) );
		Assert.Equal( 5, Count( sounds[2], "vibrate" ) );

	}

	[Fact]
	public void BackEndsAGameWhileRunningOrInAlarmAndQuitsWhileIdle() {

		Start();

		// Escape right after starting ends the game. The second run ends it during the alarm, and
		// a final press with nothing running quits.
		Run( "click ButtonStartTimer", "key Escape" );
		Assert.Equal( GameState.Idle, GameController.Instance.State );
		Assert.Equal( TimerState.Idle, Timer.Instance.State );

		string text = Run( "click ButtonStartTimer", "wait 181", "key Escape" );
		Assert.Contains( "event SetAlarm True", text );
		Assert.Contains( "event ShowUI Home Home", text );
		Assert.Equal( GameState.Idle, GameController.Instance.State );
		Assert.Equal( TimerState.Idle, Timer.Instance.State );
		Assert.False( Application.hasQuit );

		Assert.Contains( "quit", Run( "key Escape" ) );
		Assert.True( Application.hasQuit );

	}

}
