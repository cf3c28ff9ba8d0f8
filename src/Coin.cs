using UnityEngine;

public class Coin : MonoBehaviour 
{
	public GameObject coinParticles;
	bool instant;
	int inst;
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	void OnLevelWasLoaded()
	{
		inst = 1;
	}

	void OnDisable()
	{
		// Particles burst only if no level load has reset inst since the last OnEnable.
		if (inst == 2) 
		{
			Instantiate (coinParticles, new Vector3 (transform.position.x + 3.75f, transform.position.y + 2.65f, transform.position.z + 3.75f), Quaternion.identity);
		}
	}

	void OnEnable()
	{
		inst = 2;
	}
}
