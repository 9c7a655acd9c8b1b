/*
 * Asks Unity for a 60 fps target frame rate when the object wakes.
 */
using UnityEngine;

public class FrameRate : MonoBehaviour
{
    void Awake()
    {
        Application.targetFrameRate = 60;
    }
}
