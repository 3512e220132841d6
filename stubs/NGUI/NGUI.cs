// Stand-in for the NGUI toolkit's widgets (not NGUI's code): fields only, with only the members that
// src/ and the example use, plus the click a scene wires to a button. Nothing is drawn.
using UnityEngine;

public class UIPanel : MonoBehaviour {
	public float alpha = 1.0f;
}

public class UIWidget : MonoBehaviour {
	public int width = 100;
	public int height = 100;
}

public class UILabel : UIWidget {
	public string text = string.Empty;
	public int fontSize = 16;
	public int spacingY;
}

public class UISprite : UIWidget {
}

public class UI2DSprite : UIWidget {
	public Sprite sprite2D;
}

public class UISlider : MonoBehaviour {
	public float value;
}

/// <summary>
/// Runs the click that the scene wires to a screen's method when the button is tapped.
/// </summary>
public class UIButton : MonoBehaviour {

	public System.Action onClick;

	private void OnClick() {
		if( onClick != null ) { onClick(); }
	}

}

public static class NGUITools {
	public static void SetActive( GameObject pgo, bool pstate ) {
		pgo.SetActive( pstate );
	}
}
