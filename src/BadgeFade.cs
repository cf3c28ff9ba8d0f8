/*
 * Shows a text badge that resets to textColor whenever it is enabled, fades toward fadeOutColor
 * once counter passes appear seconds, and deactivates itself after seven seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class BadgeFade : MonoBehaviour 
{
	Text myText;
	public Color32 textColor = new Color32(26, 255, 225, 255);
	public Color32 fadeOutColor = new Color32(26, 255, 225, 255);
	public float appear;
	public float counter;

	// Use this for initialization
	void Start () 
	{

	}
	
	// Update is called once per frame
	void Update () 
	{
		counter += Time.deltaTime;

		if(counter > appear)
		{
			// Lerping from the current colour each frame makes the fade ease out.
			myText.color = Color.Lerp(myText.color, fadeOutColor, Time.deltaTime * 1.5f);
		}

		if(counter > 7)
		{
			this.gameObject.SetActive(false);
		}
	}

	void OnEnable()
	{
		counter = 0;
		myText = GetComponent<Text> ();

		myText.color = textColor;
	}
}
