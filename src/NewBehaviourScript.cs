using UnityEngine;
using UnityEngine.UI;
using Prime31;

/// <summary>
/// Has no behaviour yet.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
