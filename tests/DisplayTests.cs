/*
 * Checks how the scene adapts to the screen size set at start. Label sizes and sprites follow the
 * resolution, widths and slider scales follow the aspect, and the viewport camera follows its
 * anchors. A final test covers the screenshot key. Each layout test waits 0.1 simulated seconds so
 * the scene updates before the checks.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class DisplayTests : SceneTest {

	[Fact]
	public void LowResolutionHalvesLabelsAndTakesTheLowSprite() {

		// 768 by 1024 is half the default 1536 by 2048, so labels get half the font size and box
		// size but a scale of 2.
		Start( SystemLanguage.German, 768, 1024 );
		Run( "wait 0.1" );
		UILabel label = scene.Get<UILabel>( "ChallengeText" );
		Assert.Equal( new int[] { 20, 600, 300 }, new int[] { label.fontSize, label.width, label.height } );
		Assert.Equal( 2.0f, label.transform.localScale.x );
		Assert.Equal( "logo_de_low", scene.Get<UI2DSprite>( "LogoDE" ).sprite2D.name );

		Start( SystemLanguage.German, 1536, 2048 );
		Run( "wait 0.1" );
		label = scene.Get<UILabel>( "ChallengeText" );
		Assert.Equal( new int[] { 40, 1200, 600 }, new int[] { label.fontSize, label.width, label.height } );
		Assert.Equal( 1.0f, label.transform.localScale.x );
		Assert.Equal( "logo_de", scene.Get<UI2DSprite>( "LogoDE" ).sprite2D.name );

	}

	[Fact]
	public void SpritesAndSlidersFollowTheAspect() {

		Start( SystemLanguage.German, 1536, 2048 );
		Run( "wait 0.1" );
		Assert.Equal( 1536, scene.Get<UISprite>( "BackgroundDarkSprite" ).width );
		Assert.Equal( 1.0f, scene.Find( "SliderBar" ).transform.localScale.x, 3 );

		Start( SystemLanguage.German, 1080, 1920 );
		Run( "wait 0.1" );
		// At 9:16 the width is the 2048 height times 1080/1920, which is 1152, and the bar scale
		// is 1152/1536, which is 0.75.
		Assert.Equal( 1152, scene.Get<UISprite>( "BackgroundDarkSprite" ).width );
		Assert.Equal( 0.75f, scene.Find( "SliderBar" ).transform.localScale.x, 3 );
		Assert.Equal( 1.25f, scene.Find( "SliderMin" ).transform.localScale.x, 3 );
		Assert.Equal( 1.25f, scene.Find( "SliderMax" ).transform.localScale.z, 3 );

	}

	[Fact]
	public void ViewportFollowsItsAnchors() {

		Start( SystemLanguage.German, 800, 600 );
		scene.Find( "AnchorTopLeft" ).transform.localPosition = new Vector3( 100.0f, 500.0f, 0.0f );
		scene.Find( "AnchorBottomRight" ).transform.localPosition = new Vector3( 300.0f, 200.0f, 0.0f );
		Run( "wait 0.1" );

		Camera camera = scene.Get<Camera>( "CameraViewport" );
		// These values follow from the anchors on the 800 by 600 screen: x is 100/800, y is
		// 200/600, width is 200/800 and height is 300/600. The y value is rounded because a third
		// has no exact float.
		Assert.Equal( new float[] { 0.125f, 0.333f, 0.25f, 0.5f }, new float[] { camera.rect.x, (float)System.Math.Round( camera.rect.y, 3 ), camera.rect.width, camera.rect.height } );
		Assert.Equal( 0.5f, camera.orthographicSize );

	}

	[Fact]
	public void ScreenshotKeySavesOnePngFile() {

		Start();
		string folder = Directory.CreateTempSubdirectory().FullName;
		scene.Get<ScreenshotTools>( "ScreenshotTools" ).path = folder;

		string text = Run( "wait 1", "key F12" );

		string file = Assert.Single( Directory.GetFiles( folder ) );
		Assert.Matches( @"[/\\]Screenshot_[0-9.]+\.png$", file );
		Assert.DoesNotContain( "..png", file );
		Assert.Contains( "log: Screenshot captured " + file, text );
		Directory.Delete( folder, true );

	}

}
