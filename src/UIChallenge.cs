using UnityEngine;

/// <summary>
/// Screen shown when the alarm is stopped, with one of the challenges picked at random.
/// </summary>
public class UIChallenge : UIBase {

	public UILabel label;

	public override void Awake() {

		base.Awake();
		type = UIType.Challenge;
		backgroundType = UIBackgroundType.Light;

	}

	/// <summary>
	/// Picks one of challenge_01 to challenge_10 each time the screen is shown.
	/// </summary>
	protected override void OnShow() {

		base.OnShow();

		label.text = LanguageManager.Get( "challenge_" + Random.Range( 1, 11 ).ToString( "00" ) );

	}

}
