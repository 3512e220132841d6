// Stand-in for the Unity engine's runtime services (not Unity's code): time, screen, keys, the
// application, logging, the prefs store and the script attributes, with only the members that src/
// and the example use. Device effects print one line each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public static class Time {

		public static float deltaTime { get; private set; }
		public static float time { get; private set; }
		public static float realtimeSinceStartup { get; private set; }

		internal static void Advance( float pstep ) {
			deltaTime = pstep;
			time += pstep;
			realtimeSinceStartup += pstep;
		}

		internal static void Reset() {
			deltaTime = 0.0f;
			time = 0.0f;
			realtimeSinceStartup = 0.0f;
		}

	}

	public static class Screen {
		public static int width = 1536;
		public static int height = 2048;
		public static int sleepTimeout = SleepTimeout.SystemSetting;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
		public const int SystemSetting = -2;
	}

	public enum KeyCode { None, Return, Escape, Space, F12 }

	public static class Input {

		private static List<KeyCode> keys = new List<KeyCode>();

		public static bool GetKeyDown( KeyCode pkey ) {
			return keys.Contains( pkey );
		}

		/// <summary>
		/// Presses the key for the next frame.
		/// </summary>
		public static void Press( KeyCode pkey ) {
			keys.Add( pkey );
		}

		internal static void Clear() {
			keys.Clear();
		}

	}

	public enum SystemLanguage { English, French, German, Italian, Unknown }

	public static class Application {

		public static SystemLanguage systemLanguage = SystemLanguage.German;
		public static bool isEditor = false;
		public static bool hasQuit;

		public static void Quit() {
			hasQuit = true;
			Engine.Print( "quit" );
		}

		public static void OpenURL( string purl ) {
			Engine.Print( "open url " + purl );
		}

		/// <summary>
		/// Nothing is rendered, so the file is written empty.
		/// </summary>
		public static void CaptureScreenshot( string pfilename, int psuperSize ) {
			File.WriteAllBytes( pfilename, new byte[0] );
			Engine.Print( "screenshot " + pfilename );
		}

	}

	public enum LogType { Error, Assert, Warning, Log, Exception }

	public static class Debug {

		public static bool isDebugBuild {
			get { return true; }
		}

		public static void Log( object pmessage ) { Engine.Print( "log: " + pmessage ); }
		public static void LogWarning( object pmessage ) { Engine.Print( "warning: " + pmessage ); }
		public static void LogError( object pmessage ) { Engine.Print( "error: " + pmessage ); }

	}

	/// <summary>
	/// Values are kept in memory; Save writes them to the file at path, one "key<tab>value" a line,
	/// and setting path reads that file back.
	/// </summary>
	public static class PlayerPrefs {

		private static Dictionary<string, string> values = new Dictionary<string, string>();
		private static string file = "playerprefs.txt";

		public static string path {
			get { return file; }
			set {
				file = value;
				values.Clear();
				if( !File.Exists( file ) ) { return; }
				foreach( string line in File.ReadAllLines( file ) ) {
					string[] parts = line.Split( '\t' );
					values[parts[0]] = parts[1];
				}
			}
		}

		public static string GetString( string pkey, string pdefault ) {
			string value;
			return values.TryGetValue( pkey, out value ) ? value : pdefault;
		}

		public static void SetString( string pkey, string pvalue ) {
			values[pkey] = pvalue;
		}

		public static float GetFloat( string pkey, float pdefault ) {
			string value;
			return values.TryGetValue( pkey, out value ) ? float.Parse( value, CultureInfo.InvariantCulture ) : pdefault;
		}

		public static void SetFloat( string pkey, float pvalue ) {
			values[pkey] = pvalue.ToString( "R", CultureInfo.InvariantCulture );
		}

		public static void Save() {
			List<string> lines = new List<string>();
			foreach( KeyValuePair<string, string> pair in values ) {
				lines.Add( pair.Key + "\t" + pair.Value );
			}
			File.WriteAllLines( file, lines );
		}

	}

	public class ExecuteInEditMode : Attribute {
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu( string pmenuName ) {}
	}

	public class RequireComponent : Attribute {
		public RequireComponent( Type ptype ) {}
	}

}
