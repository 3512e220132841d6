/*
 * Switches a label between its inspector layout, treated as the retina version, and a half-size
 * layout shown at double scale.
 */
using UnityEngine;

public class UILabelFontResolution : UIElementResolution {

	public UILabel label;

	public int fontSize;
	public int fontSizeLow;
	public int width;
	public int widthLow;
	public int height;
	public int heightLow;
	public Vector3 localPosition;

	public bool updateScale = true;

	protected override void Start() {

		base.Start();

		if( label == null ) {
			label = GetComponent<UILabel>();
		}

		fontSize = label.fontSize;
		// The halves round down, e.g. a font size of 45 and a width of 301 become 22 and 150.
		fontSizeLow = Mathf.FloorToInt( fontSize / 2.0f );

		width = label.width;
		widthLow = Mathf.FloorToInt( width / 2.0f );

		height = label.height;
		heightLow = Mathf.FloorToInt( height / 2.0f );

		localPosition = transform.localPosition;

	}

	protected override void HandleEventSetUIResolution (bool pretina) {

		base.HandleEventSetUIResolution( pretina );

		if( pretina ) {
			label.fontSize = fontSize;
			if( updateScale ) {
				label.transform.localScale = new Vector3( 1.0f, 1.0f, 1.0f );
			}
			label.width = width;
			label.height = height;
			label.spacingY = 8;
		} else {
			label.fontSize = fontSizeLow;
			// Doubling the scale of the halved values keeps the on-screen size close to the retina
			// size, e.g. 22 × 2 = 44 against 45.
			if( updateScale ) {
				label.transform.localScale = new Vector3( 2.0f, 2.0f, 2.0f );
			}
			label.width = widthLow;
			label.height = heightLow;
			label.spacingY = 4;
		}

		// Restores the position captured in Start, which undoes any shift the size changes caused.
		transform.localPosition = localPosition;

	}

}
