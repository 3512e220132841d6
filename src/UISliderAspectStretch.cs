/*
 * Each frame, narrows the slider to the screen's aspect relative to 4:3 and enlarges both thumbs
 * by the same amount.
 */
using UnityEngine;

[ExecuteInEditMode()]
public class UISliderAspectStretch : MonoBehaviour {

	private Transform t;
	public Transform thumbMin;
	public Transform thumbMax;

	private Vector2 baseScale = Vector2.zero;


	private void Start () {
		t = transform;
		Debug.Log( baseScale );
	}

	private void Update () {

		// E.g. a 640×1136 screen gives 1.333 / 1.775 ≈ 0.751 for the slider, so the thumbs get 1 +
		// 0.249 = 1.249.
		float width = 4.0f/3.0f/( (float)Screen.height/(float)Screen.width );

		t.localScale = new Vector3( width, 1.0f, width );

		width = 1.0f + ( 1.0f - width );

		thumbMin.localScale = new Vector3( width, 1.0f, width );
		thumbMax.localScale = new Vector3( width, 1.0f, width );


	}

}
