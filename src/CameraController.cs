using UnityEngine;

public class CameraController : MonoBehaviour
{
    public SpriteRenderer sr;
    private void Start()
    {
        float sWidth = sr.bounds.size.x;
        float sHeight = Screen.height;
        float sWidth2 = Screen.width;
        // Makes the visible width match sr's width: 6 units on a 1080×1920 screen gives 5.33 − 0.1
        // = 5.23.
        float sFinal = (sWidth * sHeight) / sWidth2 * 0.5f - 0.1f;
        Camera.main.orthographicSize = sFinal;
    }
    public static void ReSize() {
        Camera.main.orthographicSize = 3f;
    }
}
