/*
 * Drives the game's menu and play states from one scene object. It records the first launch,
 * restores the saved control scheme and badges from PlayerPrefs, and switches UI panels between
 * start, shop, play, pause and dead. Update reads Escape and a Fire3 button, UI buttons call the
 * public methods directly, and other scripts can reach it through the static instance set in
 * Awake. The play and shop flags decide what Escape does. Sign-in state lives in the LoginFailed
 * preference, which the leaderboard and achievement methods check before retrying authentication.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("StartButton/StartButton")]
public class StartButton : MonoBehaviour
{
    /// <summary>
    /// Set in Awake, so if several StartButtons exist the last one to wake is kept.
    /// </summary>
    public static StartButton instance;
    public bool startPlatformsDie;
    public Transform Speler_1;
    public MovementPlayer playerScript;
    public PlayerScript playerScript1;
    public ScoreManager scoreScript;
    public GameObject earthBadge, desertBadge, arcticBadge, forestBadge, sunBadge, blackHoleBadge;

    private bool playing;
    public Transform scoreManager;
    public Transform rightButton, leftButton, jumpButton, restartButton, startButton;
    public GameObject moneyCounter;
    public Transform UIParent;
    public GameObject playerShadow;
    public GameObject UIShop;
    public GameObject UIStart;
    public GameObject UIPlay;
    public GameObject UIPause;
    public GameObject UIDead;
    public GameObject SwipeTutorial;

    public AudioClip button1;
    public AudioClip button2;
    public AudioClip button3;
    public AudioClip button4;
    public AudioClip button5;
    public AudioClip win1;

    public Transform player;

    /// <summary>
    /// Set to 1 on entry to pauseGame and cleared inside whichever branch runs, so only one branch
    /// fires per call.
    /// </summary>
    private int pause;
    /// <summary>
    /// Latches true in StartPlay, so Fire3 or a repeated click cannot start the run twice.
    /// </summary>
    private bool turnOff;

    public bool gamePaused;
    private bool qualityLow;
    /// <summary>
    /// Lets buttons() tell a switch-on request apart from the switch-off it has just done in the
    /// same call.
    /// </summary>
    private bool clickedQuality;
    public GameObject settings, BG, listener, cameraUI, credits, buttonControl;
    public bool buttonControlbool;
    public GameObject muteButton, qualityButton;
    private bool soundOff;
    private bool clickedSound;
    private bool scoreSubmit;

    public GameObject buyCoins, buyCoinsObjects, sure;

    public GameObject adFade;
    /// <summary>
    /// Time scales used outside pause: swipeTime for swipe control, buttonTime for on-screen
    /// buttons. pauseGame restores the one matching buttonControlbool.
    /// </summary>
    public float swipeTime = 0.7f;
    public float buttonTime = 0.85f;

    /// <summary>
    /// All three colours default to the same value, so the settings buttons only show distinct off,
    /// on and disabled states once these are set in the Inspector.
    /// </summary>
    public UnityEngine.Color32 disabled = new Color32(26, 255, 225, 255);
    public UnityEngine.Color32 turnedOff = new Color32(26, 255, 225, 255);
    public UnityEngine.Color32 turnedOn = new Color32(26, 255, 225, 255);

    private Text adTextFade;

    public GameObject heart, objectCamera;

    /// <summary>
    /// The combination of shop and play selects what Escape does in Update.
    /// </summary>
    public bool shop;
    public bool play;

    public GameObject signIn;

    public Transform shopManager, camera;

    public bool deadShowAd = false;


    void Awake()
    {
        // Activate makes Google Play Games the active Social platform, which Start's score and
        // achievement reports go through.
        GooglePlayGames.PlayGamesPlatform.Activate();
        instance = this;
       
        // PlayerPrefs.GetInt returns 0 for a missing key, so this runs only on the first launch.
        // It grants 40 ad coins and shows the swipe tutorial above the scene until tutorialOff
        // lowers the UI camera again.
        if (PlayerPrefs.GetInt("FirstTime") == 0)
        {
            PlayerPrefs.SetInt("AdCoins", 40);
            cameraUI.GetComponent<Camera>().depth = 2;
            SwipeTutorial.SetActive(true);
            PlayerPrefs.SetInt("FirstTime", 1);
        }
    }

    void Start()
    {
        // Reports every stored badge as a completed achievement before the badge icons are
        // switched on below.
        checkBadges();

        Social.ReportScore(PlayerPrefs.GetInt("Highscore"), "YOUR_LEADERBOARD_ID", success => { });
        // LoginFailed decides whether the retry sign-in button is visible. Any other value leaves
        // the button as it is in the scene.
        if (PlayerPrefs.GetInt("LoginFailed") == 0)
        {
            signIn.SetActive(false);
        }
        
        if (PlayerPrefs.GetInt("LoginFailed") == 1)
        {
            signIn.SetActive(true);
        }
        // Swipe is the default time scale. It is replaced just below when the saved scheme is
        // buttons, for example 0.7 becomes 0.85 with the default values.
        Time.timeScale = swipeTime;
        if (PlayerPrefs.GetInt("ButtonControl") == 1)
        {
            buttonControl.SetActive(true);
            buttonControlbool = true;
            // The quality button doubles as the control-scheme toggle, so its colour shows the
            // saved scheme.
            qualityButton.GetComponent<Image>().color = turnedOn;

        }
        else
        Speler_1.GetComponent<MovementPlayer>().swipe = true;

        if (buttonControlbool == true)
            Time.timeScale = buttonTime;


        if (PlayerPrefs.GetInt("EarthBadge") == 1)
        {
            earthBadge.SetActive(true);
        }
        if (PlayerPrefs.GetInt("DesertBadge") == 1)
        {
            desertBadge.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ArcticBadge") == 1)
        {
            arcticBadge.SetActive(true);
        }
        if (PlayerPrefs.GetInt("ForestBadge") == 1)
        {
            forestBadge.SetActive(true);
        }
        if (PlayerPrefs.GetInt("SunBadge") == 1)
        {
            sunBadge.SetActive(true);
        }
        if (PlayerPrefs.GetInt("BlackHoleBadge") == 1)
        {
            blackHoleBadge.SetActive(true);
        }
        

        Application.targetFrameRate = 60;

    //MainUI Disable
        playerScript.enabled = false;
        playerScript1.enabled = false;
        UIPlay.SetActive(false);
        UIDead.SetActive(false);
        // turnAdFadeOn reads this cached Text, so it needs Start to have run first.
        adTextFade = adFade.GetComponent<Text>();
    }

    /// <summary>
    /// Toggles between swipe and on-screen button control and saves the choice, doing nothing while
    /// play is true. With buttons on, the first block turns them off and clears clickedQuality, so
    /// the second block is skipped. With buttons off, clickedQuality stays true and the second
    /// block turns them on.
    /// </summary>
    public void buttons()
    {
        if (play == false)
        {
            clickedQuality = true;
            buttonSound1();
            if (buttonControlbool == true)
            {
                buttonControl.SetActive(false);
                PlayerPrefs.SetInt("ButtonControl", 0);
                clickedQuality = false;
                buttonControlbool = false;
                Time.timeScale = swipeTime;
                Speler_1.GetComponent<MovementPlayer>().swipe = true;
                qualityButton.GetComponent<Image>().color = turnedOff;
                
            }
            if (buttonControlbool == false)
                if (clickedQuality == true)
                {
                    buttonControl.SetActive(true);
                    buttonControlbool = true;
                    Time.timeScale = buttonTime;
                    PlayerPrefs.SetInt("ButtonControl", 1);
                    Speler_1.GetComponent<MovementPlayer>().swipe = false;
                    qualityButton.GetComponent<Image>().color = turnedOn;
                   
                }       
        }
        else
            return;
    }

    public void settingsUIOn()
    {
        // audio is the legacy component shortcut, so this object needs an AudioSource.
        audio.PlayOneShot(button1);
        settings.SetActive(true);
        cameraUI.GetComponent<Camera>().depth = 2;
        // The mute button colour follows ListenerMute.soundOff on the listener object.
        if (listener.GetComponent<ListenerMute>().soundOff == true)
        {
            muteButton.GetComponent<Image>().color = turnedOff;
        }
        if (listener.GetComponent<ListenerMute>().soundOff == false)
        {
            muteButton.GetComponent<Image>().color = turnedOn;            
        }
        if (buttonControlbool == true)
        {
            qualityButton.GetComponent<Image>().color = turnedOn;
        }
        if (buttonControlbool == false)
        {
            qualityButton.GetComponent<Image>().color = turnedOff;
        }
        // During a run the control toggle is shown as disabled, matching buttons() ignoring clicks
        // while play is true.
        if (play == true)
        {
            qualityButton.GetComponent<Image>().color = disabled;
        }
    }

	public void settingsUIOff()
	{
        audio.PlayOneShot(button5);
		settings.SetActive(false);
        // Depth 0 puts the UI camera back behind the others. Depth 2, set elsewhere, draws its
        // view on top.
        cameraUI.GetComponent<Camera>().depth = 0;
	}
    public void cameraUIForward()
    {
        cameraUI.GetComponent<Camera>().depth = 2;
    }

    public void cameraUIBackward()
    {
        cameraUI.GetComponent<Camera>().depth = 0;
    }

    public void creditsUIOn()
    {
        audio.PlayOneShot(button2);
        credits.SetActive(true);
    }

    public void tutorialOff()
    {
        SwipeTutorial.SetActive(false);
        cameraUI.GetComponent<Camera>().depth = 0;
    }

    public void creditsUIOff()
    {
        audio.PlayOneShot(button5);
        credits.SetActive(false);
    }

    public void sureOn()
    {
        cameraUI.GetComponent<Camera>().depth = 2;
        sure.SetActive(true);
    }
    public void sureOff()
    {
        sure.SetActive(false);
        cameraUI.GetComponent<Camera>().depth = 0;
        audio.PlayOneShot(button2);
    }

    void Update()
	{
        // Fire3 starts the run the same way as the start button, and StartPlay's latch makes
        // further presses do nothing.
        if (Input.GetButtonDown("Fire3"))
        {
            Debug.Log("Fire3");
            StartPlay();
        }
        
        // Escape acts as a back key. During play it toggles pause, on the start screen it opens
        // the quit prompt, and in the shop it slides the camera and UI back and leaves the shop.
        // With shop and play both true, only the click sound plays.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log("Quality");
            audio.PlayOneShot(button2);

            if (!shop && play)
            {
                pauseGame();
            }
            if (!shop && !play)
            {
                sureOn();
            }
            if (shop && !play)
            {
                camera.GetComponent<CameraSlide>().SlideLeft();
                UIParent.GetComponent<UISlide>().SlideLeft();
                shopManager.GetComponent<ShopVehicleManager>().shopFalse();
            }
        }

	}
    public void buyCoinsUIOn()
    {
        audio.PlayOneShot(button2);
        buyCoins.SetActive(true);
        buyCoinsObjects.SetActive(true);
    }
    public void buyCoinsUIOff()
    {
        audio.PlayOneShot(button5);
        buyCoins.SetActive(false);
        buyCoinsObjects.SetActive(false);
    }

    /// <summary>
    /// Hides this start object's own renderer and collider, enables the player scripts, flags the
    /// score manager and swaps the start and shop panels for the play panel.
    /// </summary>
    public void StartPlay()
    {
        if (!turnOff)
        {
            renderer.enabled = false;
            collider.enabled = false;
            playerScript.enabled = true;
            playerScript1.enabled = true;
            player.GetComponent<PlayerScript>().earthSound = true;
            scoreManager.GetComponent<ScoreManager>().gameStart = true;
            startPlatformsDie = true;
            // Clears any pending slide request so UISlide does not play the left slide after play
            // has begun.
            UIParent.GetComponent<UISlide>().slideLeft = false;
            moneyCounter.SetActive(true);
            UIShop.SetActive(false);
            UIStart.SetActive(false);
            UIPlay.SetActive(true);
            playerShadow.SetActive(true);
            play = true;
            // Replaces any earlier constraints, leaving only Z position and all rotation frozen,
            // so the player moves in the X-Y plane.
            Speler_1.rigidbody.constraints =
                    RigidbodyConstraints.FreezePositionZ |
                    RigidbodyConstraints.FreezeRotation;
            turnOff = true;
        }
    }

    /// <summary>
    /// Each call flips between paused and running. The first branch sets timeScale to 0 and clears
    /// pause, so the second branch cannot undo it in the same call. A later call restores the
    /// scheme's time scale.
    /// </summary>
    public void pauseGame()
    {
        audio.PlayOneShot(button2);
        pause = 1;
        if (gamePaused == false && pause == 1)
        {
            Time.timeScale = 0;
            gamePaused = true;
            UIPlay.SetActive(false);
            UIPause.SetActive(true);
            pause = 0;
        }

        if (gamePaused == true && pause == 1)
        {
            if (buttonControlbool == true)
                Time.timeScale = buttonTime;
            else
                Time.timeScale = swipeTime;
            gamePaused = false;
            UIPause.SetActive(false);
            UIPlay.SetActive(true);
            pause = 0;
        }
    }

    /// <summary>
    /// Progress 100.0 marks each stored badge's achievement as complete. The result callbacks
    /// ignore success.
    /// </summary>
    public void checkBadges()
    {
        if (PlayerPrefs.GetInt("EarthBadge") == 1)
        {
            Social.ReportProgress ("YOUR_EARTH_ACHIEVEMENT_ID", 100.0, success => {});
        }

        if (PlayerPrefs.GetInt("DesertBadge") == 1)
        {
            Social.ReportProgress ("YOUR_DESERT_ACHIEVEMENT_ID", 100.0, success => { });
        }

        if (PlayerPrefs.GetInt("ArcticBadge") == 1)
        {
            Social.ReportProgress ("YOUR_ARCTIC_ACHIEVEMENT_ID", 100.0, success => { });
        }

        if (PlayerPrefs.GetInt("ForestBadge") == 1)
        {
            Social.ReportProgress ("YOUR_FOREST_ACHIEVEMENT_ID", 100.0, success => { }); }

        if (PlayerPrefs.GetInt("SunBadge") == 1)
        {
            Social.ReportProgress ("YOUR_SUN_ACHIEVEMENT_ID", 100.0, success => { });
        }

        if (PlayerPrefs.GetInt("BlackHoleBadge") == 1)
        {
            Social.ReportProgress ("YOUR_BLACKHOLE_ACHIEVEMENT_ID", 100.0, success => { });
        }
    }

    /// <summary>
    /// The sign-in button, shown only after a failed sign-in: tries again while LoginFailed is 1.
    /// </summary>
    public void signInF()
    {
        // Authentication is asynchronous, so the button hides only in the success callback, and
        // LoginFailed keeps the outcome for the next Start.
        if (PlayerPrefs.GetInt("LoginFailed") == 1)
        {
            Social.localUser.Authenticate(success => {
                if (success)
                {
                   PlayerPrefs.SetInt("LoginFailed", 0);
                    signIn.SetActive(false);
                }
                else
                {
                    PlayerPrefs.SetInt("LoginFailed", 1);
                }
            });
        }
        
    }

    public void showLeaderboard()
    {
		if (PlayerPrefs.GetInt("LoginFailed") == 0)
			((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");  
		// Both checks read LoginFailed at call time, so when authentication succeeds the
		// leaderboard opens once, from the callback.
		if (PlayerPrefs.GetInt("LoginFailed") == 1)
		{
			Social.localUser.Authenticate(success => {
				if (success)
				{
					PlayerPrefs.SetInt("LoginFailed", 0);
					((GooglePlayGames.PlayGamesPlatform)Social.Active).ShowLeaderboardUI("YOUR_LEADERBOARD_ID");  
				}
				else
				{
					PlayerPrefs.SetInt("LoginFailed", 1);
				}
			});
		}
    }

    public void showAchievements()
    {
        if (PlayerPrefs.GetInt("LoginFailed") == 0)
			Social.ShowAchievementsUI();
        // This uses the same retry pattern as showLeaderboard, with the achievements screen opened
        // from the success callback.
        if (PlayerPrefs.GetInt("LoginFailed") == 1)
        {
            Social.localUser.Authenticate(success => {
                if (success)
                {
                    PlayerPrefs.SetInt("LoginFailed", 0);
                    Social.ShowAchievementsUI();
                }
                else
                {
                    PlayerPrefs.SetInt("LoginFailed", 1);
                }
            });
        }
    }

    /// <summary>
    /// Hides the death panel and the object camera together, and ScreenShotUnhide restores both.
    /// </summary>
    public void ScreenShotHide()
    {
        UIDead.SetActive(false);
        objectCamera.SetActive(false);
    }
    public void ScreenShotUnhide()
    {
        UIDead.SetActive(true);
        objectCamera.SetActive(true);
    }

    public void playerDead()
    {
        UIPlay.SetActive(false);
        UIDead.SetActive(true);
        // Clearing play makes Escape and the control toggle behave as they do on the menu while
        // the player is dead.
        play = false;
    }

    /// <summary>
    /// Sets play again but shows no play panel. playerRevive1 does that separately.
    /// </summary>
    public void playerRevive()
    {       
        audio.PlayOneShot(win1);
        UIDead.SetActive(false);
        play = true;
    }

    public void turnAdFadeOn()
    {
        adFade.SetActive(true);
        // Shows the saved ad reward with a plus sign, so AdCoins 40 gives "+40".
        adTextFade.text = "+" + PlayerPrefs.GetInt("AdCoins");
    }

   public void playerRevive1()
    {
        UIPlay.SetActive(true);
    }

   public void buttonSound1()
   {
       audio.PlayOneShot(button1);
   }

   public void buttonSound2()
   {
       audio.PlayOneShot(button2);
   }

   public void buttonSound3()
   {
       audio.PlayOneShot(button3);
   }

   public void buttonSound4()
   {
       audio.PlayOneShot(button4);
   }

   public void buttonSound5()
   {
       audio.PlayOneShot(button5);
   }

   public void winSound1()
   {
       audio.PlayOneShot(win1);
   }

   /// <summary>
   /// Signs out of Google Play Games before quitting. Application.Quit has no effect in the editor.
   /// </summary>
   public void quitGame()
   {
		((GooglePlayGames.PlayGamesPlatform)Social.Active).SignOut();
        Application.Quit();
   }

}
