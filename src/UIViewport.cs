using UnityEngine;

/// <summary>
/// This script, when attached to a camera, lets you define an area of the screen that it will draw.
/// Use it to split up the screen, or create a minimap, or a mirror, etc.
/// </summary>

[ExecuteInEditMode]
[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
public class UIViewport : MonoBehaviour
{
	/// <summary>
	/// Start falls back to Camera.main when this is left empty, so corners are projected through
	/// the main camera by default.
	/// </summary>
	public Camera sourceCamera;
	public Transform topLeft;
	public Transform bottomRight;
	public float fullSize = 1f;
	Camera mCam;

	void Start ()
	{
		mCam = GetComponent<Camera>();
		if (sourceCamera == null) sourceCamera = Camera.main;
	}

	void LateUpdate ()
	{
		// Nothing changes until both corners are assigned. Visibility then follows topLeft's
		// active state alone.
		if (topLeft != null && bottomRight != null)
		{
			if (topLeft.gameObject.activeInHierarchy)
			{
				Vector3 screenTopLeft = sourceCamera.WorldToScreenPoint(topLeft.position);
				Vector3 screenBottomRight = sourceCamera.WorldToScreenPoint(bottomRight.position);
				// Screen y grows upward, so the rect starts at bottomRight's y. On a 1000x800
				// screen, corners at (100,600) and (500,200) give (0.1, 0.25, 0.4, 0.5).
				Rect rect = new Rect(screenTopLeft.x / Screen.width, screenBottomRight.y / Screen.height, (screenBottomRight.x - screenTopLeft.x) / Screen.width, (screenTopLeft.y - screenBottomRight.y) / Screen.height);
				// With a region half the screen tall, fullSize 1 gives an orthographic size of
				// 0.5.
				float orthoSize = fullSize * rect.height;

				if (rect != mCam.rect) mCam.rect = rect;
				if (mCam.orthographicSize != orthoSize) mCam.orthographicSize = orthoSize;
				mCam.enabled = true;
			}
			else
			{
				mCam.enabled = false;
			}
		}
	}
}
