/*
 * Checks the information screen. Opening it ends a running game, its five views show one at a
 * time, the shop link depends on the language, and labels take their text by key.
 */
using UnityEngine;
using Xunit;

public class InformationsTests : SceneTest {

	private static readonly string[] views = { "ViewList", "ViewRules", "ViewCollect", "ViewOrder", "ViewLegal" };

	/// <summary>
	/// Each view must be active and fully opaque only when it is the given one, and inactive and
	/// transparent otherwise.
	/// </summary>
	private void AssertOnlyShown( string pview ) {
		foreach( string view in views ) {
			Assert.Equal( view == pview, Active( view ) );
			Assert.Equal( view == pview ? 1.0f : 0.0f, Alpha( view ) );
		}
	}

	[Fact]
	public void InformationsEndsTheGameAndShowsOneViewAtATime() {

		Start();
		Run( "click ButtonStartTimer", "click ButtonInformations" );

		Assert.Equal( GameState.Idle, GameController.Instance.State );
		Assert.Equal( TimerState.Idle, Timer.Instance.State );
		AssertOnlyShown( "ViewList" );

		// Each detail view is opened from the list and closed back to it before the next one.
		foreach( string name in new string[] { "Rules", "Collect", "Order", "Legal" } ) {
			Run( "click ButtonInfo" + name );
			AssertOnlyShown( "View" + name );
			Run( "click ButtonInfoList" );
			AssertOnlyShown( "ViewList" );
		}

		Assert.Contains( "event ShowUI Home Informations", Run( "click ButtonBack" ) );

	}

	[Fact]
	public void ShopButtonOpensTheShopOfTheLanguage() {

		Start( SystemLanguage.German );
		Assert.Contains( "open url http://fondue-shop.example/spielset", Run( "click ButtonInformations", "click ButtonInfoOrder", "click ButtonShop" ) );

		Start( SystemLanguage.French );
		Assert.Contains( "open url http://fondue-shop.example/le-kit", Run( "click ButtonInformations", "click ButtonInfoOrder", "click ButtonShop" ) );

	}

	[Fact]
	public void LabelsShowTheTextOfTheirKeyOrTheKey() {

		Start( SystemLanguage.German );
		Assert.Equal( "Spiel starten", scene.Get<UILabel>( "LabelStartTimer" ).text );
		Assert.Equal( "Spielregeln", scene.Get<UILabel>( "LabelButtonInfoRules" ).text );

		// The extra label is added between NewScene and Load, so the load fills it like the
		// others. Its key has no text, so the key itself is shown.
		NewScene( SystemLanguage.French, 1536, 2048 );
		GameObject unknown = new GameObject( "LabelUnknown" );
		unknown.AddComponent<UILabel>();
		unknown.AddComponent<UILabelLanguage>().key = "no_such_key";
		scene.Load();

		Assert.Equal( "Commencer le jeu", scene.Get<UILabel>( "LabelStartTimer" ).text );
		Assert.Equal( "no_such_key", unknown.GetComponent<UILabel>().text );

	}

}
