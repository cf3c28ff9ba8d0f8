using UnityEngine;

/// <summary>
/// Lets a UI event hide this object.
/// </summary>
public class NameBG : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void turnOff() {
		gameObject.SetActive(false);
	}
}
