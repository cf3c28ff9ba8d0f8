using UnityEngine;

public class SplashExplosion : MonoBehaviour {
    public GameObject explosionObject;

	void Start () {
        // The explosion object appears 1.4 seconds after start, counted in time scaled by
        // timeScale.
        Invoke("explosion", 1.4f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void explosion()
    {
        explosionObject.SetActive(true);
    }
}
