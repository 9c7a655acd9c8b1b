/*
 * Fits the main camera's size to a sprite's width at start.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public SpriteRenderer sr;
    private void Start()
    {
        float spriteWidth = sr.bounds.size.x;
        float screenHeight = Screen.height;
        float screenWidth = Screen.width;
        // Half-height is width × screen height ÷ screen width ÷ 2 − 0.1; a 10-wide sprite on a
        // 1080×1920 screen gives about 8.79.
        float sFinal = (spriteWidth * screenHeight) / screenWidth * 0.5f - 0.1f;
        Camera.main.orthographicSize = sFinal;
    }
    public static void ReSize() {
        Camera.main.orthographicSize = 3f;
    }
}
