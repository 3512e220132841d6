/*
 * Wraps Unity's Debug logging so that messages appear only in development builds. The three public
 * methods choose a severity, and each one routes through a single private dispatcher that calls
 * the matching Debug method.
 */
using UnityEngine;

public class Debugger : MonoBehaviour {

	public static void Log( string ptext ) {
		Log( ptext, LogType.Log, true );
	}

	public static void LogWarning( string ptext ) {
		Log( ptext, LogType.Warning, true );
	}

	public static void LogError( string ptext ) {
		Log( ptext, LogType.Error, true );
	}

	private static void Log( string ptext, LogType ptype, bool ponlyDebug ) {

		if( !Debug.isDebugBuild ) {
			return;
		}

		switch( ptype ) {
	
			case LogType.Log:
				Debug.Log( ptext );
				break;

			case LogType.Warning:
				Debug.LogWarning( ptext );
				break;

			case LogType.Error:
				Debug.LogError( ptext );
				break;

		}

	}

}
