using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

/// <summary>
/// Each test starts the app anew on the example's scene and drives it with the example's commands.
/// </summary>
public abstract class SceneTest : IDisposable {

	protected StringWriter output = new StringWriter();
	protected FondueScene scene;
	protected string prefs = Path.Combine( Path.GetTempPath(), "prefs_" + Guid.NewGuid() + ".txt" );

	/// <summary>
	/// A new app start: clears the static state that the last scene left in the game's classes.
	/// </summary>
	protected FondueScene NewScene( SystemLanguage planguage, int pwidth, int pheight ) {
		foreach( Type type in typeof( GameController ).Assembly.GetTypes() ) {
			if( type.Namespace != null ) { continue; }
			foreach( FieldInfo field in type.GetFields( BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly ) ) {
				if( !field.IsLiteral && !field.IsInitOnly && !field.FieldType.IsValueType ) { field.SetValue( null, null ); }
			}
		}
		Engine.output = output;
		scene = new FondueScene( planguage, pwidth, pheight, prefs );
		return scene;
	}

	protected FondueScene Start( SystemLanguage planguage = SystemLanguage.German, int pwidth = 1536, int pheight = 2048 ) {
		NewScene( planguage, pwidth, pheight ).Load();
		return scene;
	}

	/// <summary>
	/// Runs the commands and returns what they printed.
	/// </summary>
	protected string Run( params string[] plines ) {
		int from = output.GetStringBuilder().Length;
		foreach( string line in plines ) { scene.Run( line ); }
		return output.ToString().Substring( from );
	}

	protected static int Count( string ptext, string pline ) {
		return Regex.Matches( ptext, "^" + Regex.Escape( pline ) + "\r?$", RegexOptions.Multiline ).Count;
	}

	/// <summary>
	/// The delay the timer logged when it started, in seconds.
	/// </summary>
	protected static float Delay( string ptext ) {
		return float.Parse( Regex.Match( ptext, @"Timer duration \[([^\]]+)\]" ).Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture );
	}

	protected float Alpha( string pname ) {
		return scene.Get<UIPanel>( pname ).alpha;
	}

	protected bool Active( string pname ) {
		return scene.Find( pname ).activeInHierarchy;
	}

	public void Dispose() {
		File.Delete( prefs );
	}

}
