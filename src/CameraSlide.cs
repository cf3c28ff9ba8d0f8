/*
 * Slides the camera along x toward 60 or 0 when Slide or SlideLeft is called, playing the swoosh
 * once per call; the static instance lets other scripts trigger this.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraSlide : MonoBehaviour 
{
	public static CameraSlide instance;
	public bool slideRight;
	public bool slideLeft;
	bool sound;
	float IntensityX;
	float IntensityY;

	public AudioClip Swoosh;

	Vector3 returnpos;
	// Use this for initialization

	void Awake()
	{
		instance = this;
	}

	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update	 () 
	{
		if(slideRight)
		{
			// Each frame moves a 6 * deltaTime fraction of the remaining distance, so the camera
			// eases in and the flag stays set afterwards.
			transform.position = Vector3.Lerp(transform.position, new Vector3(60, transform.position.y, transform.position.z), 6 * Time.deltaTime);
			if(sound==false){
				audio.PlayOneShot(Swoosh);
				sound=true;
			}
		}

		if(slideLeft)
		{
			transform.position = Vector3.Lerp(transform.position, new Vector3(0, transform.position.y, transform.position.z), 6 * Time.deltaTime);
			if(sound==false){
				audio.PlayOneShot(Swoosh);
				sound=true;
			}
		}
	}

	IEnumerator Shake (float duration, float intensityX, float intensityY)
	{
		IntensityX = intensityX;
		IntensityY = intensityY;
		yield return new WaitForSeconds(duration);
		IntensityX = 0;
		IntensityY = 0;
	}


	public void Slide()
	{
		slideRight = true;
		// Clearing the other flag stops the two lerps from pulling against each other in the same
		// frame.
		slideLeft = false;
		sound=false;
	}

	public void SlideLeft()
	{
		slideLeft = true;
		slideRight = false;
		sound=false;
		
	}
}
