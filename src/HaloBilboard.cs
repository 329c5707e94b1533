/*
 * Turns this object every frame to face the main camera found at Start.
 */
using UnityEngine;

public class HaloBilboard : MonoBehaviour
{
    public Camera mainCamera;

    void Start()
    {
        mainCamera = Camera.main;
    }

    void Update()
    {
        transform.LookAt(mainCamera.transform);
    }
}
