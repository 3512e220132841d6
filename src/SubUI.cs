/*
 * Shows or hides one sub-panel by toggling its GameObject and, when a UIPanel sits on the same
 * object, its alpha; alias is the name that UIButtonShowSubUI passes to ShowSubUI.
 */
using UnityEngine;

public class SubUI : MonoBehaviour {

	public UIPanel panel;
	public string alias = string.Empty;

	protected bool visible;

	private void Awake() {
		panel = GetComponent<UIPanel>();
	}

	public void Show() {
		NGUITools.SetActive( gameObject, true );
		if( panel != null ) { panel.alpha = 1.0f; }
		visible = true;
	}

	public void Hide() {
		NGUITools.SetActive( gameObject, false );
		if( panel != null ) { panel.alpha = 0.0f; }
		visible = false;
	}

}
