using UnityEngine;

/// <summary>
/// Puts the text of its key, in the user's language, on the label of its object.
/// </summary>
public class UILabelLanguage : MonoBehaviour {

	public string key = string.Empty;

	private void Start () {

		GetComponent<UILabel>().text = LanguageManager.Get( key );

	}

}
