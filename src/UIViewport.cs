/*
 * Sizes this camera's viewport to the on-screen area between two world-space markers and scales
 * its orthographic size by that area's height.
 */
using UnityEngine;

[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
public class UIViewport : MonoBehaviour
{
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
	
	Camera mCam;
	
	void Start ()
	{
		mCam = camera;
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
	    if (topLeft != null && bottomRight != null)
		{
            Vector3 tl = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 br = sourceCamera.WorldToScreenPoint(bottomRight.position);
            // On a 1000×500 screen, tl at (100,400) and br at (300,100) give x 0.1, y 0.2, width
            // 0.2 and height 0.6 in viewport units.
            Rect rect = new Rect(tl.x / Screen.width, br.y / Screen.height,
                                 (br.x - tl.x) / Screen.width, (tl.y - br.y) / Screen.height);
            float size = fullSize * rect.height;
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
	}
}
