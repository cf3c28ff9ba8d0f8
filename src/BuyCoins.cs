using UnityEngine;

public class BuyCoins : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	/// <summary>
	/// Has no body, so calling it changes nothing.
	/// </summary>
	public void buy5k()
	{

	}
}
