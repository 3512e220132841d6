/*
 * On each press of the configured key, saves a screenshot under path, named from shotName, the
 * seconds since startup and extension, so successive captures get distinct file names.
 */
using UnityEngine;

public class ScreenshotTools : MonoBehaviour {

	public KeyCode keyCode;
	public string path = "/Users/user/Desktop";
	public string shotName = "Screenshot";
	public string extension = ".png";

	public int superSize = 1;

	private void Start () {
	
	}

	private void LateUpdate () {

		if( Input.GetKeyDown( keyCode ) ) {

			// extension already holds its dot.
			string filepath = path + "/" + shotName + "_" + Time.realtimeSinceStartup + extension;

			Application.CaptureScreenshot( filepath, superSize );

			Debug.Log( "Screenshot captured " + filepath );

		}
	
	}

}
