/// <summary>
/// Each LateUpdate, fits this camera's viewport to the screen rectangle spanned by two world
/// markers as seen from a source camera. It also scales the orthographic size by that rectangle's
/// height.
/// </summary>
[UnityEngine.RequireComponent(typeof(UnityEngine.Camera))]
[UnityEngine.AddComponentMenu("NGUI/UI/Viewport Camera")]
[UnityEngine.ExecuteInEditMode]
public class UIViewport : UnityEngine.MonoBehaviour
{

    public UnityEngine.Camera sourceCamera;
    public UnityEngine.Transform topLeft;
    public UnityEngine.Transform bottomRight;
    public float fullSize = 1f;

    private UnityEngine.Camera mCam;

    private void Start()
    {
        mCam = camera;
        if (sourceCamera == null) sourceCamera = UnityEngine.Camera.main;
    }

    private void LateUpdate()
    {
        if (topLeft != null && bottomRight != null)
        {
            UnityEngine.Vector3 p0 = sourceCamera.WorldToScreenPoint(topLeft.position);
            UnityEngine.Vector3 p1 = sourceCamera.WorldToScreenPoint(bottomRight.position);
            // Converts pixels to viewport units. For example, on a 1000x500 screen, topLeft at
            // (100,400) and bottomRight at (600,150) give x 0.1, y 0.3, width 0.5 and height 0.5.
            var rect = new UnityEngine.Rect(
                p0.x / UnityEngine.Screen.width,
                p1.y / UnityEngine.Screen.height,
                (p1.x - p0.x) / UnityEngine.Screen.width,
                (p0.y - p1.y) / UnityEngine.Screen.height);
            float size = fullSize * rect.height;

            // Assigns only when the value differs, so the camera is left untouched while the
            // markers stay put.
            if (rect != mCam.rect) mCam.rect = rect;
            if (mCam.orthographicSize != size) mCam.orthographicSize = size;
        }
    }
}
