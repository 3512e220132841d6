/*
 * Swaps a UI2DSprite between a high-resolution and a low-resolution sprite whenever the resolution
 * event fires; if no high sprite is assigned, the sprite already on the component is used.
 */
using UnityEngine;

public class UI2DSpriteResolution : UIElementResolution {

	public UI2DSprite spriteComp;
	public Sprite spriteHigh;
	public Sprite spriteLow;

	protected override void Start () {

		// The base Start subscribes to the resolution event, so without this call the swap never
		// happens.
		base.Start();

		if( spriteComp == null ) {
			spriteComp = GetComponent<UI2DSprite>();
		}
			
		if( spriteHigh == null ) {
			spriteHigh = spriteComp.sprite2D;
		}

	}

	protected override void HandleEventSetUIResolution (bool pretina) {

		base.HandleEventSetUIResolution( pretina );

		if( pretina ) {
			spriteComp.sprite2D = spriteHigh;
		} else {
			spriteComp.sprite2D = spriteLow;
		}

	}

}
