using UnityEngine;

/// <summary>
/// Caches its UIButton and does nothing more.
/// </summary>
public class UIButtonShowUI : MonoBehaviour {

	private UIButton button;

	private void Awake() {
		button = GetComponent<UIButton>();
	}

}
