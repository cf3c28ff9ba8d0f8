/*
 * Slide or SlideLeft sets a flag, and the next Update plays the matching right or left UI slide
 * animation once and clears it. badeFadeOut plays the badge fade directly.
 */
using UnityEngine;

public class UISlide : MonoBehaviour 
{

    public bool slideRight;
    public bool slideLeft;

    void Start()
    {
    }


    void Update()
    {
        if (slideRight == true)
        {
            animation.Play("UISlide");
            slideRight = false;
        }

        if (slideLeft == true)
        {
            animation.Play("UISlideLeft");
            slideLeft = false;
        }
    }

    public void Slide()
    {
        slideRight = true;
    }

    public void SlideLeft()
    {
        slideLeft = true;
    }

    public void badeFadeOut()
    {
        animation.Play("badgeFadeOut");
    }
}
