using UnityEngine;

/// <summary>
/// Holds no state or logic; Start and Update do nothing.
/// </summary>
public class AnimateTexture : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
