/*
 * Blinks the renderer after a start delay: visible for 0.15 seconds, then hidden for 0.6, with
 * each method scheduling the other.
 */
using UnityEngine;

public class BoosterSwitch : MonoBehaviour 
{
	public float delay;

	// Use this for initialization
	void Start () 
	{
		Invoke ("Render", delay);
	}

	void Render()
	{
		CancelInvoke ("NoRender");
		transform.renderer.enabled = true;
		Invoke ("NoRender", 0.15f);
	}

	void NoRender()
	{
		CancelInvoke ("Render");
		transform.renderer.enabled = false;
		Invoke ("Render", 0.6f);
	}
}
