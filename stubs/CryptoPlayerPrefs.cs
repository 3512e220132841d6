// Stand-in for the CryptoPlayerPrefs plug-in (not its code): hands each call on to the PlayerPrefs
// stand-in and stores the values plainly.
using UnityEngine;

public static class CryptoPlayerPrefs {

	public static string GetString( string pkey, string pdefault ) { return PlayerPrefs.GetString( pkey, pdefault ); }
	public static void SetString( string pkey, string pvalue ) { PlayerPrefs.SetString( pkey, pvalue ); }
	public static float GetFloat( string pkey, float pdefault ) { return PlayerPrefs.GetFloat( pkey, pdefault ); }
	public static void SetFloat( string pkey, float pvalue ) { PlayerPrefs.SetFloat( pkey, pvalue ); }
	public static void Save() { PlayerPrefs.Save(); }

}
