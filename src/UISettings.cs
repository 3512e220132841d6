using UnityEngine;

/// <summary>
/// Settings screen: sound and vibration switches and the timeframe sliders, saved by Apply.
/// </summary>
public class UISettings : UIBase {

	public UIToggleSwitch toggleAudio;
	public UIToggleSwitch toggleVibra;

	public UISlider sliderDurationMin;
	public UISlider sliderDurationMax;

	public override void Awake() {

		base.Awake();
		type = UIType.Settings;
		backgroundType = UIBackgroundType.Light;

	}

	/// <summary>
	/// The sliders hold the fractions GameSettings stores, 0 to 1.
	/// </summary>
	protected override void OnShow() {

		base.OnShow();

		toggleAudio.Set( GameSettings.Instance.AlarmAudio );
		toggleVibra.Set( GameSettings.Instance.AlarmVibra );

		sliderDurationMin.value = GameSettings.Instance.AlarmDurationMin;
		sliderDurationMax.value = GameSettings.Instance.AlarmDurationMax;

	}

	public void OnToggleAudio( bool pon ) {
		GameSettings.Instance.SetAlarmAudio( pon );
	}

	public void OnToggleVibra( bool pon ) {
		GameSettings.Instance.SetAlarmVibra( pon );
	}

	public void OnButtonApply() {

		GameSettings.Instance.AlarmDurationMin = sliderDurationMin.value;
		GameSettings.Instance.AlarmDurationMax = sliderDurationMax.value;
		GameSettings.Instance.Save();

		UIController.Instance.ShowUI( UIType.Home );

	}

}
