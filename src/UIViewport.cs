using UnityEngine;

[RequireComponent(typeof(Camera))]
[AddComponentMenu("NGUI/UI/Viewport Camera")]
[ExecuteInEditMode]
public class UIViewport : MonoBehaviour
{
    /// <summary>
    /// The camera whose viewport will be used as the viewport for this object.
    /// If none is specified, it will default to the main camera.
    /// </summary>

    public Camera sourceCamera;

    /// <summary>
    /// Top-left anchor point. If set, the camera's viewport will be adjusted to always match it.
    /// </summary>

    public Transform topLeft;

    /// <summary>
    /// Bottom-right anchor point. If set, the camera's viewport will be adjusted to always match it.
    /// </summary>

    public Transform bottomRight;

    /// <summary>
    /// Used to scale the 2D GUI's size to match the desired dimensions.
    /// </summary>

    public float fullSize = 1f;

    Camera mCam;

    /// <summary>
    /// Cache the camera component.
    /// </summary>

    void Start()
    {
        mCam = camera;
        if (sourceCamera == null) sourceCamera = Camera.main;
    }

    /// <summary>
    /// Automatically adjust the camera rectangle to match the ui game object.
    /// </summary>

    void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
        {
            Vector3 pos = sourceCamera.WorldToScreenPoint(topLeft.position);
            Vector3 bot = sourceCamera.WorldToScreenPoint(bottomRight.position);

            // Screen y grows upward, so the bottom-right point gives the rect's y. Example: on an
            // 800x600 screen, topLeft at (100,500) and bottomRight at (300,200) give the rect
            // (0.125, 0.333, 0.25, 0.5).
            Rect rect = new Rect(pos.x / Screen.width, bot.y / Screen.height,
                (bot.x - pos.x) / Screen.width, (pos.y - bot.y) / Screen.height);

            // The orthographic size scales with the rect height, so 0.5 of the screen gives half
            // of fullSize.
            float size = fullSize * rect.height;

            // The camera is only written when a value has changed.
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
