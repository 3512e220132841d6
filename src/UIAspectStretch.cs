using UnityEngine;

/// <summary>
/// Sets the sprite width from the screen aspect every frame, in edit mode too.
/// </summary>
[ExecuteInEditMode()]
public class UIAspectStretch : MonoBehaviour {

	private Transform t;
	public UISprite sprite;

	private void Start () {
	
	}

	private void Update () {

		// The factor is relative to the 1536-pixel-wide 4:3 design: on a 1536×2048 screen,
		// width = 4/3 / (2048/1536) = 1.0, which gives 1536 pixels.
		float width = 4.0f/3.0f/( (float)Screen.height/(float)Screen.width );
		sprite.width = Mathf.RoundToInt( width * 1536.0f );

	}

}
