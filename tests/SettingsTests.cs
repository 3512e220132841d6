/*
 * Checks the settings screen. Opening it ends a running game, the switches act at once, the
 * sliders set the delay timeframe, and only applied values are saved for the next start. A
 * checkmark at x 40 shows a switch on, and one at -40 shows it off.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : SceneTest {

	[Fact]
	public void OpeningSettingsEndsTheGameAndShowsTheCurrentValues() {

		Start();
		Run( "click ButtonStartTimer", "click ButtonSettings" );

		Assert.Equal( GameState.Idle, GameController.Instance.State );
		Assert.Equal( TimerState.Idle, Timer.Instance.State );
		Assert.Equal( 1.0f, Alpha( "Settings" ) );
		Assert.Equal( 40.0f, scene.Find( "ToggleAudioCheckmark" ).transform.localPosition.x );
		Assert.Equal( 40.0f, scene.Find( "ToggleVibraCheckmark" ).transform.localPosition.x );
		// 0.2 is where the maximum slider sits for the default of 3 minutes.
		Assert.Equal( 0.2f, scene.Get<UISlider>( "SliderMax" ).value );

	}

	[Fact]
	public void SwitchesMuteTheSoundAndTurnTheVibrationOff() {

		Start();
		Run( "click ButtonSettings", "click ToggleAudio" );
		Assert.Equal( 0.0f, AudioListener.volume );

		Run( "click ToggleAudio", "click ToggleVibra", "click ButtonApply" );
		Assert.Equal( 1.0f, AudioListener.volume );

		string text = Run( "click ButtonStartTimer", "wait 186" );
		Assert.Contains( "sound Timer", text );
		Assert.DoesNotContain( "vibrate", text );

	}

	[Fact]
	public void SlidersSetTheTimeframeOfTheNextDelay() {

		Start();
		Assert.Contains( "event ShowUI Home Settings", Run( "click ButtonSettings", "slide SliderMin 0.5", "slide SliderMax 1", "click ButtonApply" ) );

		// Slider values of 0.5 and 1 give a timeframe of 6 to 10 minutes, that is, 360 to 600
		// seconds.
		Assert.InRange( Delay( Run( "click ButtonStartTimer" ) ), 360.0f, 600.0f );

	}

	[Fact]
	public void AppliedValuesComeBackAtTheNextStartAndOthersDoNot() {

		Start();
		Run( "click ButtonSettings", "click ToggleVibra", "slide SliderMin 0.5", "slide SliderMax 1", "click ButtonApply" );
		// This audio switch is never applied, so the next start brings audio back on at full
		// volume.
		Run( "click ButtonSettings", "click ToggleAudio" );

		Start();
		Run( "click ButtonSettings" );

		Assert.Equal( 1.0f, AudioListener.volume );
		Assert.Equal( 40.0f, scene.Find( "ToggleAudioCheckmark" ).transform.localPosition.x );
		Assert.Equal( -40.0f, scene.Find( "ToggleVibraCheckmark" ).transform.localPosition.x );
		Assert.Equal( 0.5f, scene.Get<UISlider>( "SliderMin" ).value );
		Assert.Equal( 1.0f, scene.Get<UISlider>( "SliderMax" ).value );

	}

}
