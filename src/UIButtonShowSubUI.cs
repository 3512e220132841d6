/*
 * On click, asks target to show a sub-panel, naming it by the linked SubUI's alias when one is set
 * and by its own alias otherwise.
 */
using UnityEngine;

public class UIButtonShowSubUI : MonoBehaviour {

	public GameObject target;
	public SubUI subUI;

	public string alias = string.Empty;

	void OnClick() {

		string sub = alias;

		if( subUI != null ) {
			sub = subUI.alias;
		}

		target.SendMessage( "ShowSubUI", sub );

	}

}
