/*
 * Expands a shop button to height 270 and shows its image and text, or collapses it to 153 and
 * hides them.
 */
using UnityEngine;
using UnityEngine.UI;

public class Button_Shop_Slide : MonoBehaviour {

	public bool drop;
	LayoutElement buttonSlide;
	Image image;
	public GameObject buttonText;
	// Use this for initialization
	void Start () {
		// Start must run before dropM or slideIn, which use these references.
		buttonSlide = GetComponent<LayoutElement> ();
		image = GetComponent<Image> ();
	}

	public void dropM()
	{
		image.enabled = true;
		buttonText.SetActive(true);
		buttonSlide.preferredHeight = 270;
	}

	public void slideIn()
	{
		buttonSlide.preferredHeight = 153;
		image.enabled = false;
		buttonText.SetActive(false);
	}

}
