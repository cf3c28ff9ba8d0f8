using UnityEngine;
using Prime31;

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
	/// Asks the store for the 5000-coin product; the coins are added only when it is paid.
	/// </summary>
	public void buy5k()
	{
		Store.purchase ("coins5000", paid => {
			if (paid)
				PlayerPrefs.SetInt ("CoinsTotal", PlayerPrefs.GetInt ("CoinsTotal") + 5000);
		});
	}
}
