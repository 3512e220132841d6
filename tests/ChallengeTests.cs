/*
 * Checks the challenge that follows a stopped alarm. Each test starts the app and runs the timer
 * for 181 simulated seconds, past the default three-minute maximum, so the alarm has rung before
 * it is stopped. The checks cover the localized challenge text, tapping the timer to stop the
 * alarm, going home with Continue, and the background slide.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ChallengeTests : SceneTest {

	private void AssertChallengeShown( string pword ) {
		List<string> texts = new List<string>();
		// The "00" format pads one-digit numbers, so the keys run from challenge_01 to
		// challenge_10.
		for( int i = 1; i <= 10; i++ ) { texts.Add( LanguageManager.Get( "challenge_" + i.ToString( "00" ) ) ); }
		Assert.Equal( TimerState.Idle, Timer.Instance.State );
		Assert.Equal( 0.0f, Alpha( "PanelAlarm" ) );
		Assert.Equal( 1.0f, Alpha( "Challenge" ) );
		Assert.Contains( scene.Get<UILabel>( "ChallengeText" ).text, texts );
		Assert.Contains( pword, scene.Get<UILabel>( "ChallengeText" ).text );
	}

	[Fact]
	public void StoppingTheAlarmShowsAChallengeInTheLanguage() {

		Start( SystemLanguage.German );
		Run( "click ButtonStartTimer", "wait 181", "click ButtonStopAlarm" );
		AssertChallengeShown( "Karte" );

		Start( SystemLanguage.French );
		Run( "click ButtonStartTimer", "wait 1" );
		// One second in, the alarm has not rung, so tapping the timer must not switch to any view.
		Assert.DoesNotContain( "ShowUI", Run( "click UITimer" ) );
		Assert.Equal( TimerState.Running, Timer.Instance.State );

		Run( "wait 180", "click UITimer" );
		AssertChallengeShown( "carte" );

	}

	[Fact]
	public void ContinueShowsHomeAndStartsTheNextAlarm() {

		Start();
		Run( "click ButtonStartTimer", "wait 181", "click ButtonStopAlarm" );

		Assert.Contains( "event ShowUI Home Challenge", Run( "click ButtonContinue" ) );
		Assert.Equal( TimerState.Running, Timer.Instance.State );

		Run( "wait 181" );
		Assert.Equal( TimerState.Alarm, Timer.Instance.State );

	}

	[Fact]
	public void LightBackgroundSlidesInWithTheChallengeAndOutWithHome() {

		Start();
		Transform light = scene.Find( "BackgroundLight" ).transform;

		Run( "click ButtonStartTimer", "wait 181", "click ButtonStopAlarm", "wait 1" );
		Assert.Equal( 0.0f, light.localPosition.y, 1 );

		Run( "click ButtonContinue", "wait 1" );
		Assert.Equal( -2048.0f, light.localPosition.y, 1 );

	}

}
