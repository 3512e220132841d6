/*
 * On click, opens the literal url, the localized url looked up by urlKey, or both in that order
 * when both are set.
 */
using UnityEngine;

public class UIButtonOpenUrl : MonoBehaviour {

	public string url = string.Empty;
	public string urlKey = string.Empty;

	void OnClick() {

		if( !string.IsNullOrEmpty( url ) ) {
			Application.OpenURL( url );
		}

		if( !string.IsNullOrEmpty( urlKey ) ) {
			Application.OpenURL( LanguageManager.Get( urlKey ) );
		}

	}

}
