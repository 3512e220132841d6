using UnityEngine;

/// <summary>
/// Shows the screen of its type when clicked.
/// </summary>
public class UIButtonShowUI : MonoBehaviour {

	public UIType type;

	private UIButton button;

	private void Awake() {
		button = GetComponent<UIButton>();
	}

	private void OnClick() {
		UIController.Instance.ShowUI( type );
	}

}
