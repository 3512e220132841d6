/*
 * Slides a background panel along the vertical axis in response to EventShowBackground. The
 * background whose type matches moves to the origin, while bottom-sliding backgrounds of other
 * types retreat below the screen.
 */
using UnityEngine;

public class UIBackground : MonoBehaviour {

	public UIBackgroundType type;
	public UIPanel panel;
	public UIBackgroundTranslate translation;

	private float translationSpeed;
	private Vector3 targetPosition = Vector3.zero;

	private void Awake() {

		panel = GetComponent<UIPanel>();

		EventManager.EventShowBackground += HandleEventShowBackground;

	}

	private void OnDestroy() {

		EventManager.EventShowBackground -= HandleEventShowBackground;

	}

	private void Start() {

		// Sliding backgrounds start 400 units below their hidden spot at -2048, so they first ease
		// up to -2048 before any show event arrives.
		if( translation != UIBackgroundTranslate.Idle ) {

			targetPosition.y = -2048.0f;

			transform.localPosition = new Vector3( 0.0f, -2448.0f, 0.0f );

		}

	}

	private void HandleEventShowBackground ( UIBackgroundType ptype ) {

		// When another type is shown, only FromBottom backgrounds move away; backgrounds with
		// other sliding modes stay where they are.
		if( type == ptype ) {
			targetPosition = Vector3.zero;
		} else {

			if( translation == UIBackgroundTranslate.FromBottom ) {
				targetPosition.y = -2048.0f;
			}

		}

	}

	private void Update () {

		if( translation != UIBackgroundTranslate.Idle ) {

			Transform t = transform;

			if( translation == UIBackgroundTranslate.FromBottom || translation == UIBackgroundTranslate.FromTop ) {
				translationSpeed = Screen.height;
			} else {
				translationSpeed = Screen.width;
			}

			// Eases toward the target by a factor of 10 × deltaTime each frame, about 0.17 at 60
			// fps, so the speed of the slide depends on frame rate.
			t.localPosition = Vector3.Slerp( t.localPosition, targetPosition, 10.0f * Time.deltaTime );

		}

	}

}
