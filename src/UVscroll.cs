/*
 * Scrolls the shared material's main texture vertically at scrollSpeed, which moves it on every
 * renderer using that material.
 */
using UnityEngine;

public class UVscroll : MonoBehaviour
{
    public float scrollSpeed = 0.5f;
	void Update () 
    {
        float offset = Time.time * scrollSpeed;
        renderer.sharedMaterial.SetTextureOffset("_MainTex", new Vector2(0, offset));
	}
}
