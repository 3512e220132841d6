using UnityEngine;

/// <summary>
/// Scene singleton that shows one screen at a time through EventShowUI, and tells the screen's
/// resolution to the UI elements.
/// </summary>
public class UIController : MonoBehaviour {

	private static UIController instance;

	private UIType type = UIType.Home;
	private int screenWidth;
	private int screenHeight;

	public static UIController Instance {
		get {
			if( instance == null ) {
				instance = FindObjectOfType<UIController>();
			}
			return instance;
		}
	}

	private void Start () {
		ShowUI( UIType.Home );
	}

	/// <summary>
	/// Raised from Update, after every Start, where the elements subscribe. A screen of more than half
	/// the 2048-pixel design height counts as retina.
	/// </summary>
	private void Update () {

		if( Screen.width != screenWidth || Screen.height != screenHeight ) {
			screenWidth = Screen.width;
			screenHeight = Screen.height;
			EventManager.CallEventSetUIResolution( Screen.height > 1024 );
		}

	}

	/// <summary>
	/// Always raises the event, with the screen shown before as the last one.
	/// </summary>
	public void ShowUI( UIType ptype ) {

		UIType last = type;
		type = ptype;

		EventManager.CallEventShowUI( ptype, last );

	}

}
