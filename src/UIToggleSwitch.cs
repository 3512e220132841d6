/*
 * Two-state switch whose checkmark eases between two positions; a click flips the state and
 * reports the new value by calling method on target through SendMessage.
 */
using UnityEngine;

public class UIToggleSwitch : MonoBehaviour {

	public Transform checkmark;
	private bool on = false;

	public GameObject target;
	public string method;

	public Vector3 onPosition = Vector3.zero;
	public Vector3 offPosition = Vector3.zero;

	private Vector3 targetPosition = Vector3.zero;

	/// <summary>
	/// Sets the state from code and snaps the checkmark to its position without notifying target.
	/// </summary>
	public void Set( bool pon ) {
		on = pon;
		SetCheckmarkPosition( true );
	}

	private void Start () {
	
	}

	private void Update () {

		// Eases the checkmark toward targetPosition every frame, so a click animates the move
		// instead of jumping.
		checkmark.localPosition = Vector3.Slerp( checkmark.localPosition, targetPosition, 10.0f * Time.deltaTime );
	
	}

	private void OnClick() {

		on = !on;
		SetCheckmarkPosition( false );

		target.SendMessage( method, on );

	}

	private void SetCheckmarkPosition( bool pimmediate ) {

		if( on ) {
			targetPosition = onPosition;
		} else {
			targetPosition = offPosition;
		}

		if( pimmediate ) {
			checkmark.localPosition = targetPosition;
		}

	}

}
