/*
 * Keeps a panel transparent until the alarm event turns it on, and hides it again when the alarm
 * ends; panel must be assigned before Awake runs.
 */
using UnityEngine;

public class UIAlarm : MonoBehaviour {

	public UIPanel panel;

	private void Awake() {
		EventManager.EventSetAlarm += HandleEventSetAlarm;
		panel.alpha = 0.0f;
	}

	private void OnDestroy() {
		EventManager.EventSetAlarm -= HandleEventSetAlarm;
	}

	private void HandleEventSetAlarm (bool pactive) {

		if( pactive ) {
			panel.alpha = 1.0f;
		} else {
			panel.alpha = 0.0f;
		}

	}

	private void Start () {
	
	}

	private void Update () {
	
	}

}
