using System;
using UnityEngine;

/// <summary>
/// The start: does the engine's part. Arguments: [SystemLanguage, default German] [screen width
/// height, default 1536 2048]. Reads one command a line from standard input until its end or until
/// the app quits; prefs are kept in playerprefs.txt in the working folder.
/// </summary>
public static class Program {

	public static void Main( string[] pargs ) {

		SystemLanguage language = pargs.Length > 0 ? Enum.Parse<SystemLanguage>( pargs[0] ) : SystemLanguage.German;
		int width = pargs.Length > 2 ? int.Parse( pargs[1] ) : 1536;
		int height = pargs.Length > 2 ? int.Parse( pargs[2] ) : 2048;

		FondueScene scene = new FondueScene( language, width, height, "playerprefs.txt" );
		scene.Load();

		string line;
		while( !Application.hasQuit && ( line = Console.ReadLine() ) != null ) {
			scene.Run( line );
		}

	}

}
