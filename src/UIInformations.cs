using UnityEngine;

/// <summary>
/// Informations screen that shows one of its sub views at a time, the first one (the list) when the
/// screen is shown.
/// </summary>
public class UIInformations : UIBase {

	public SubUI[] subUIs;

	public override void Awake() {

		base.Awake();
		type = UIType.Informations;
		backgroundType = UIBackgroundType.Light;

	}

	protected override void OnShow() {

		base.OnShow();

		ShowSubUI( subUIs[0].alias );

	}

	/// <summary>
	/// Received from UIButtonShowSubUI.
	/// </summary>
	public void ShowSubUI( string palias ) {

		foreach( SubUI sub in subUIs ) {
			if( sub.alias == palias ) {
				sub.Show();
			} else {
				sub.Hide();
			}
		}

	}

}
