/*
 * Copies glowColor into this object's Renderer material when SetGlow runs.
 */
using UnityEngine;

public class GlowColor : MonoBehaviour
{
    public Color glowColor;

    public void SetGlow()
    {
        GetComponent<Renderer>().material.color = glowColor;
    }
}
