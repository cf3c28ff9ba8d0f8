/*
 * Runs a vehicle shop and remembers, through PlayerPrefs alone, which vehicles are owned, which
 * one is in play and how many coins remain. "<Vehicle>Own" is 1 once a vehicle is bought,
 * "<Vehicle>" is 1 for the vehicle selected for play, and "CoinsTotal" holds the balance. Each
 * display method previews one vehicle, fills the text fields and works out from PlayerPrefs
 * whether the button means Use, Buy or nothing, storing the answer in private flags. buyButton
 * then acts on the flags of the vehicle on display, and Start restores the saved selection before
 * any of this.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShopVehicleManager : MonoBehaviour {

	/// <summary>
	/// Colours for the buy button's text. colorDisabled is used when the shown vehicle is already
	/// in play or cannot be afforded, colorEnabled when it is owned but not selected, and
	/// colorBuyEnabled when it can be bought. All three start with the same value, so any visible
	/// difference comes from values set in the Inspector.
	/// </summary>
	public Color32 colorDisabled = new Color32 (26, 255, 225, 255);
	public Color32 colorEnabled = new Color32 (26, 255, 225, 255);
	public Color32 colorBuyEnabled = new Color32 (26, 255, 225, 255);
	/// <summary>
	/// Price text colours, chosen by comparing CoinsTotal with costInt: notEnough when the balance
	/// falls short and enough otherwise. Patriot() applies neither of them.
	/// </summary>
	public Color32 notEnough = new Color32(26,255,225,255);
	public Color32 enough = new Color32(26,255,225,255);
	/// <summary>
	/// Shop preview models, one per vehicle. Each display method switches its own model on and the
	/// other eight off, so after any display call exactly one preview is visible.
	/// </summary>
	public GameObject PatriotObj;
	public GameObject HighwayStarObj;
	public GameObject UFOObj;
	public GameObject RocketRobObj;
	public GameObject GoldPatriotObj;
	public GameObject stealthObj;
	public GameObject unicornObj;
	public GameObject GoldUFOObj;
	public GameObject AMRRObj;

	/// <summary>
	/// In-play models, kept apart from the shop previews. Start and buyButton leave only the
	/// selected vehicle's model active, switching the other eight off in the same step.
	/// </summary>
	public GameObject PatriotObjPlay;
	public GameObject HighwayStarObjPlay;
	public GameObject UFOObjPlay;
	public GameObject RocketRobObjPlay;
	public GameObject GoldPatriotObjPlay;
	public GameObject StealthObjPlay;
	public GameObject unicornObjPlay;
	public GameObject goldUFOObjPlay;
	public GameObject AMRRObjPlay;

	/// <summary>
	/// UI objects whose Text components Start caches into the fields below. startButton carries the
	/// StartButton component, which supplies every sound played here and receives the shop flag.
	/// </summary>
	public Transform name;
	public Transform description;
	public Transform cost;
	public Transform stats;
	public Transform buy;
	public Transform startButton;

	/// <summary>
	/// Markers for vehicles that are not owned yet. Start switches on the marker of every vehicle
	/// whose Own key reads 0, and a purchase switches that vehicle's marker off.
	/// </summary>
	public GameObject patriotIcon;
	public GameObject highwayStarIcon;
	public GameObject UFOIcon;
	public GameObject rocketRobIcon;
	public GameObject goldPatriotIcon;
	public GameObject stealthIcon;
	public GameObject unicornIcon;
	public GameObject goldUFOIcon;
	public GameObject AMRRIcon;

	/// <summary>
	/// Effect shown after a purchase. buyButton switches it off and on again on every successful
	/// buy, so it is re-enabled even while still active from an earlier buy.
	/// </summary>
	public GameObject buyVehicleParticles;

	/// <summary>
	/// Coin symbol beside the price. It is shown only while the vehicle on display is unowned.
	/// </summary>
	public GameObject coinCost;

	/// <summary>
	/// Object holding the MovementPlayer component. Its coinDouble flag and its AMRROn/AMRROff
	/// calls are made to follow the vehicle in play.
	/// </summary>
	public GameObject player;

	private bool disabledButton = false;

	/// <summary>
	/// Three flags per vehicle. The ...Bool flag is true only for the vehicle on display. The
	/// ...Use flag is true when that vehicle is owned but not in play. The ...Buy flag is true when
	/// it is unowned and CoinsTotal covers its cost. Display methods write them and buyButton reads
	/// them.
	/// </summary>
	private bool patriotBool;
	private bool patriotUse;
	private bool patriotBuy;
	private bool highwayStarBool;
	private bool highwayStarUse;
	private bool highwayStarBuy;
	private bool UFOBool;
	private bool UFOUse;
	private bool UFOBuy;
	private bool rocketRobBool;
	private bool rocketRobUse;
	private bool rocketRobBuy;
	private bool goldPatriotBool;
	private bool goldPatriotUse;
	private bool goldPatriotBuy;
	private bool stealthBool;
	private bool stealthUse;
	private bool stealthBuy;
	private bool unicornBool;
	private bool unicornUse;
	private bool unicornBuy;
	private bool goldUFObool;
	private bool goldUFOUse;
	private bool goldUFOBuy;
	private bool AMRRBool;
	private bool AMRRUse;
	private bool AMRRBuy;

	/// <summary>
	/// Price of the vehicle shown last. buyButton deducts this value, not the number written into
	/// costText, so the display method has to run before a Buy click can charge the right amount.
	/// </summary>
	private int costInt;

	/// <summary>
	/// Cached in Start. Every display method writes to these fields, so a display call made before
	/// Start has run would find them null.
	/// </summary>
	Text nameText;
	Text descriptionText;
	Text costText;
	Text statsText;

	Text buyText;




	/// <summary>
	/// True while the shop screen is open. Display methods play buttonSound2 only when it is set,
	/// so the display calls Start makes are silent unless shopTrue has already run.
	/// </summary>
	bool shopBool = false;

	/// <summary>
	/// Turns shop mode on here and copies the flag into the StartButton component's shop field, so
	/// the two objects agree. shopFalse clears both copies.
	/// </summary>
	public void shopTrue(){

		shopBool = true;
		startButton.GetComponent<StartButton> ().shop = true;

	}
	public void shopFalse(){

		shopBool = false;
		startButton.GetComponent<StartButton> ().shop = false;

	}

	// Use this for initialization
	void Start () {
		
		// These components must be cached before the display calls further down, because each
		// display call writes to all five of them.
		nameText = name.GetComponent<Text> ();
		descriptionText = description.GetComponent<Text> ();
		costText = cost.GetComponent<Text>();
		statsText = stats.GetComponent<Text>();
		buyText = buy.GetComponent<Text> ();


		//INITIALISE VEHICLES
		PlayerPrefs.SetInt("PatriotOwn", 1);
		// The Patriot is marked owned on every start, and its selection key is set to 1 as the
		// default. Each block below that finds another saved selection sets this key back to 0, so
		// the Patriot block at the end runs only when none of them matched.
		PlayerPrefs.SetInt("Patriot", 1);

		// Restores a saved selection. The block shows the vehicle in the shop, leaves only its
		// in-play model active and drops the Patriot default. The blocks are separate ifs, so if
		// several keys read 1, the last match in this order decides the preview and the in-play
		// model.
		if (PlayerPrefs.GetInt ("HighwayStar") == 1) {
			HighwayStar ();
			unicornObjPlay.SetActive (false);
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(true);
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		// Same restore step for the U.F.O. Any matching block further down will override it.
		if (PlayerPrefs.GetInt ("UFO") == 1) {
			UFO ();
			unicornObjPlay.SetActive (false);
			PatriotObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			UFOObjPlay.SetActive(true);
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		if (PlayerPrefs.GetInt ("RocketRob") == 1) {
			RocketRob ();
			unicornObjPlay.SetActive (false);
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(true);
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		// Gold Patriot doubles the value of coins picked up, so the flag is set on MovementPlayer
		// here, matching what buyButton does when this vehicle is chosen. Only this block and the
		// GoldUFO block touch coinDouble during Start.
		if (PlayerPrefs.GetInt ("GoldPatriot") == 1) {
			GoldPatriot ();
			unicornObjPlay.SetActive (false);
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(true);
			player.GetComponent<MovementPlayer> ().coinDouble = true;
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		// The "Stealth" key is written elsewhere in this class with the same spelling, so the
		// lookup agrees with what buyButton stores.
		if (PlayerPrefs.GetInt ("Stealth" ) == 1) {
			Stealth();
			unicornObjPlay.SetActive (false);
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			StealthObjPlay.SetActive(true);
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		if (PlayerPrefs.GetInt ("Unicorn") == 1) {
			Unicorn ();
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			unicornObjPlay.SetActive(true);
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		// Gold U.F.O. is the second vehicle that doubles coins, so it sets the same MovementPlayer
		// flag as the Gold Patriot block.
		if (PlayerPrefs.GetInt ("GoldUFO") == 1) {
			GoldUFO ();
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			unicornObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(true);
			player.GetComponent<MovementPlayer> ().coinDouble = true;
			PlayerPrefs.SetInt ("Patriot", 0);
		}
		// The AMRR block is the only one here that calls into MovementPlayer's AMRR mode. Start
		// never calls AMRROff, so the other vehicles leave that mode as MovementPlayer holds it.
		if (PlayerPrefs.GetInt ("AMRR") == 1) {
			AMRR ();
			PatriotObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			HighwayStarObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			unicornObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(true);
			PlayerPrefs.SetInt ("Patriot", 0);
			player.GetComponent<MovementPlayer> ().AMRROn ();
		}

		// Reached only when no saved selection matched above. On a first run, for example, missing
		// keys read 0, the Patriot key stays at 1, and the Patriot is both shown and put in play.
		if (PlayerPrefs.GetInt ("Patriot") == 1) {
			Patriot ();
			unicornObjPlay.SetActive (false);
			HighwayStarObjPlay.SetActive(false);
			UFOObjPlay.SetActive(false);
			RocketRobObjPlay.SetActive(false);
			StealthObjPlay.SetActive(false);
			GoldPatriotObjPlay.SetActive(false);
			AMRRObjPlay.SetActive(false);
			goldUFOObjPlay.SetActive(false);
			PatriotObjPlay.SetActive(true);
		}
			
			// Marks every unowned vehicle. Missing Own keys read 0, so on a first run every
			// vehicle except the Patriot gets its marker, because PatriotOwn was just set to 1.
			// This step only switches markers on and never off.
			if (PlayerPrefs.GetInt ("HighwayStarOwn") == 0) {
				highwayStarIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("UFOOwn") == 0) {
				UFOIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("RocketRobOwn") == 0) {
				rocketRobIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("PatriotOwn") == 0) {
				patriotIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("GoldPatriotOwn") == 0) {
				goldPatriotIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("StealthOwn") == 0) {
				stealthIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("UnicornOwn") == 0) {
				unicornIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("GoldUFOOwn") == 0) {
				goldUFOIcon.SetActive (true);
			}
			if (PlayerPrefs.GetInt ("AMRROwn") == 0) {
				AMRRIcon.SetActive (true);
			}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	


	}

	/// <summary>
	/// Marks all eight buyable vehicles as unowned. PatriotOwn, the selection keys and the screen
	/// are left as they are. The markers change only at the next Start, and the button changes only
	/// at the next display call.
	/// </summary>
	public void resetOwns(){

		PlayerPrefs.SetInt ("HighwayStarOwn", 0);
		PlayerPrefs.SetInt ("UFOOwn", 0);
		PlayerPrefs.SetInt ("RocketRobOwn", 0);
		PlayerPrefs.SetInt ("GoldPatriotOwn", 0);
		PlayerPrefs.SetInt ("StealthOwn", 0);
		PlayerPrefs.SetInt ("UnicornOwn", 0);
		PlayerPrefs.SetInt ("GoldUFOOwn", 0);
		PlayerPrefs.SetInt ("AMRROwn", 0);



	}

	/// <summary>
	/// Sets the stored "Highscore" value back to 0. No code in this class reads it.
	/// </summary>
	public void resetHighscore(){

		PlayerPrefs.SetInt ("Highscore", 0);

	}

	/// <summary>
	/// Overwrites the balance with 1000000, which covers every costInt set here (the highest is
	/// 50000). The shown vehicle's Buy flag is recalculated only when its display method runs
	/// again.
	/// </summary>
	public void coins(){

		PlayerPrefs.SetInt ("CoinsTotal", 1000000);

	}
	/// <summary>
	/// Shows the Patriot and prepares the button for buyButton. Like every display method, it first
	/// clears the other eight ...Bool flags, so buyButton acts on this vehicle alone. It then reads
	/// PlayerPrefs: an owned vehicle gets Use, greyed while already selected, and an unowned one
	/// gets Buy, enabled only when CoinsTotal reaches costInt.
	/// </summary>
	public void Patriot(){
        // The click sound plays only in shop mode. When buyButton calls this as a refresh with the
        // shop open, buttonSound2 plays right after buttonSound4.
        if(shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		rocketRobBool = false;
		highwayStarBool = false;
		UFOBool = false;
		goldPatriotBool = false;
		stealthBool = false;
		unicornBool = false;
		goldUFObool = false;
		AMRRBool = false;


		patriotBool = true;
		GoldPatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		PatriotObj.SetActive (true);

		nameText.text = "Patriot";
		descriptionText.text = string.Empty;
		costText.text = " 10000 ";
		statsText.text = string.Empty;
		// buyButton deducts this value on a purchase, whatever costText displays.
		costInt = 12000;


		// Owned: the price is blanked and the coin symbol hidden. A Patriot key of 1 means the
		// vehicle is already in play, so patriotUse stays false and the button is greyed, while 0
		// makes patriotUse true. A stored value other than 0 or 1 fails both tests and leaves the
		// flag and colour as they were.
		if (PlayerPrefs.GetInt ("PatriotOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			patriotBuy = false;
			if (PlayerPrefs.GetInt ("Patriot") == 1) {
				buyText.color = colorDisabled;
				patriotUse = false;
			} 
			if(PlayerPrefs.GetInt ("Patriot") == 0){
				buyText.color = colorEnabled;
				patriotUse = true;
			}
			
		} else if (PlayerPrefs.GetInt ("PatriotOwn") == 0) {
			// Unowned branch. Start sets PatriotOwn to 1 on every run and resetOwns leaves that
			// key alone, so this branch needs PatriotOwn to be cleared from somewhere else.
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Among the display methods, only Patriot() greys its vehicle's marker.
			patriotIcon.GetComponent<Image> ().color = colorDisabled;
			// Example: CoinsTotal 11999 against costInt 12000 leaves patriotBuy false and the
			// button greyed, while 12000 or more makes it true.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				buyText.color = colorBuyEnabled;
				patriotBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				buyText.color = colorDisabled;
				patriotBuy = false;
			}



		} 
	}


	/// <summary>
	/// Sets the price colour to "enough" before anything else. The other vehicles colour the price
	/// only while they are for sale, and the Patriot not at all.
	/// </summary>
	public void HighwayStar(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		costText.color = enough;
		rocketRobBool = false;
		patriotBool = false;
		UFOBool = false;
		goldPatriotBool = false;
		stealthBool = false;
		unicornBool = false;
		goldUFObool = false;
		AMRRBool = false;

		// From here on, highwayStarBool is the only true ...Bool, which is what buyButton's nine
		// separate checks rely on.
		highwayStarBool = true;
		GoldPatriotObj.SetActive (false);
		PatriotObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		HighwayStarObj.SetActive (true);
		nameText.text = "Highway Star";
		descriptionText.text = string.Empty;
		costText.text = " 1000 ";
		statsText.text = " ";
		// Example: CoinsTotal 999 fails the check below, turns the price to notEnough and greys
		// the button, while 1000 or more enables Buy.
		costInt = 1000;


		if (PlayerPrefs.GetInt ("HighwayStarOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive(false);
			highwayStarBuy = false;
			// buyButton writes HighwayStar = 1 when this vehicle is chosen. Its refresh call
			// therefore lands here, greying the button and clearing highwayStarUse.
			if (PlayerPrefs.GetInt ("HighwayStar") == 1) {
				buyText.color = colorDisabled;
				highwayStarUse = false;
			} 
			if(PlayerPrefs.GetInt ("HighwayStar") == 0){
				buyText.color = colorEnabled;
				highwayStarUse = true;
			}

		} else if (PlayerPrefs.GetInt ("HighwayStarOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive(true);
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				buyText.color = colorBuyEnabled;
				highwayStarBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				highwayStarBuy = false;
			}



		} 
	}
	/// <summary>
	/// Displays the U.F.O. at costInt 4000, following the same owned/affordable logic as the other
	/// display methods. The price colour is set in both affordability cases.
	/// </summary>
	public void UFO(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		goldPatriotBool = false;
		rocketRobBool = false;
		highwayStarBool = false;
		patriotBool = false;
		stealthBool = false;
		unicornBool = false;
		goldUFObool = false;
		AMRRBool = false;

		UFOBool = true;
		GoldPatriotObj.SetActive (false);
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		RocketRobObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		UFOObj.SetActive (true);
		nameText.text = "U.F.O.";
		descriptionText.text = string.Empty;
		costText.text = " 4000 ";
		statsText.text = string.Empty;
		costInt = 4000;


		// Owned check. After a Buy, buyButton sets UFOOwn before calling this method again, so the
		// refresh comes through this branch.
		if (PlayerPrefs.GetInt ("UFOOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			UFOBuy = false;
			if (PlayerPrefs.GetInt ("UFO") == 1) {
				buyText.color = colorDisabled;
				UFOUse = false;
			} 
			if(PlayerPrefs.GetInt ("UFO") == 0){
				buyText.color = colorEnabled;
				UFOUse = true;
			}

		} else if (PlayerPrefs.GetInt ("UFOOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: with CoinsTotal 5000, 5000 >= 4000 sets UFOBuy. A purchase then stores
			// 1000.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				UFOBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				UFOBuy = false;
			}



		} 
	}
	/// <summary>
	/// Displays Rocket Rob at costInt 8000, following the same owned/affordable pattern.
	/// </summary>
	public void RocketRob(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		goldPatriotBool = false;
		UFOBool = false;
		highwayStarBool = false;
		patriotBool = false;
		stealthBool = false;
		unicornBool = false;
		goldUFObool = false;
		AMRRBool = false;

		rocketRobBool = true;
		GoldPatriotObj.SetActive (false);
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		RocketRobObj.SetActive (true);
		nameText.text = "Rocket Rob";
		descriptionText.text = string.Empty;
		costText.text = " 8000 ";
		statsText.text = string.Empty;
		costInt = 8000;


		if (PlayerPrefs.GetInt ("RocketRobOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			rocketRobBuy = false;

			// RocketRob = 1 means it is already in play, so rocketRobUse is cleared and a click
			// plays only buttonSound3.
			if (PlayerPrefs.GetInt ("RocketRob") == 1) {
				buyText.color = colorDisabled;
				rocketRobUse = false;
			} 
			if(PlayerPrefs.GetInt ("RocketRob") == 0){
				buyText.color = colorEnabled;
				rocketRobUse = true;
			}

		} else if (PlayerPrefs.GetInt ("RocketRobOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: CoinsTotal 7999 is below 8000, so rocketRobBuy stays false and the price
			// shows notEnough.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				rocketRobBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				rocketRobBuy = false;
			}



		} 
	}
	/// <summary>
	/// Displays the Gold Patriot at costInt 25000. The coin doubling named in statsText is switched
	/// on by buyButton and Start through MovementPlayer, not by this method.
	/// </summary>
	public void GoldPatriot(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		rocketRobBool = false;
		UFOBool = false;
		highwayStarBool = false;
		patriotBool = false;
		stealthBool = false;
		unicornBool = false;
		goldUFObool = false;
		AMRRBool = false;

		goldPatriotBool = true;
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		GoldPatriotObj.SetActive (true);
		nameText.text = "Gold Patriot";
		descriptionText.text = string.Empty;
		costText.text = " 25000 ";
		statsText.text = "Doubles value of coins picked up";
		costInt = 25000;

		if (PlayerPrefs.GetInt ("GoldPatriotOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			goldPatriotBuy = false;

			if (PlayerPrefs.GetInt ("GoldPatriot") == 1) {
				buyText.color = colorDisabled;
				goldPatriotUse = false;
			} 
			if(PlayerPrefs.GetInt ("GoldPatriot") == 0){
				buyText.color = colorEnabled;
				goldPatriotUse = true;
			}

		} else if (PlayerPrefs.GetInt ("GoldPatriotOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: CoinsTotal 25000 meets the cost exactly, so goldPatriotBuy is true and a
			// purchase leaves 0.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				goldPatriotBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				goldPatriotBuy = false;
			}



		} 
	}

	/// <summary>
	/// Displays the Stealth vehicle at costInt 2500, following the same owned/affordable pattern.
	/// </summary>
	public void Stealth(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		rocketRobBool = false;
		UFOBool = false;
		highwayStarBool = false;
		patriotBool = false;
		goldPatriotBool = false;
		unicornBool = false;
		goldUFObool = false;
		AMRRBool = false;

		stealthBool = true;
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		GoldPatriotObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		stealthObj.SetActive (true);
		nameText.text = "Stealth";
		descriptionText.text = string.Empty;
		costText.text = " 2500 ";
		statsText.text = string.Empty;
		costInt = 2500;

		if (PlayerPrefs.GetInt ("StealthOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			stealthBuy = false;

			// Stealth = 1 is written by buyButton when this vehicle is chosen, which greys the
			// button on the refresh that follows.
			if (PlayerPrefs.GetInt ("Stealth") == 1) {
				buyText.color = colorDisabled;
				stealthUse = false;
			} 
			if(PlayerPrefs.GetInt ("Stealth") == 0){
				buyText.color = colorEnabled;
				stealthUse = true;
			}
			
		} else if (PlayerPrefs.GetInt ("StealthOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: CoinsTotal 2000 is below 2500, so stealthBuy stays false. At 3000 it
			// becomes true, and a purchase stores 500.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				stealthBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				stealthBuy = false;
			}



		} 
	}
	/// <summary>
	/// Displays the Unicorn at costInt 15000. It clears the same eight other ...Bool flags as the
	/// rest, just in a different order.
	/// </summary>
	public void Unicorn(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		rocketRobBool = false;
		UFOBool = false;
		highwayStarBool = false;
		patriotBool = false;
		goldPatriotBool = false;
		goldUFObool = false;
		AMRRBool = false;

		stealthBool = false;
		unicornBool = true;
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		GoldPatriotObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (true);
		nameText.text = "Unicorn 2000";
		descriptionText.text = string.Empty;
		costText.text = " 15000 ";
		statsText.text = "Rainbow included";
		costInt = 15000;

		// Owned branch: Use is enabled only while another vehicle holds the selection key.
		if (PlayerPrefs.GetInt ("UnicornOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			unicornBuy = false;

			if (PlayerPrefs.GetInt ("Unicorn") == 1) {
				buyText.color = colorDisabled;
				unicornUse = false;
			} 
			if(PlayerPrefs.GetInt ("Unicorn") == 0){
				buyText.color = colorEnabled;
				unicornUse = true;
			}
			
		} else if (PlayerPrefs.GetInt ("UnicornOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: CoinsTotal 20000 covers 15000, so unicornBuy is true and a purchase leaves
			// 5000.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				unicornBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				unicornBuy = false;
			}



		} 
	}
	/// <summary>
	/// Displays the Gold U.F.O. at costInt 30000, the second coin-doubling vehicle. Its doubling is
	/// applied through MovementPlayer by buyButton and Start.
	/// </summary>
	public void GoldUFO(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		rocketRobBool = false;
		UFOBool = false;
		highwayStarBool = false;
		patriotBool = false;
		goldPatriotBool = false;
		AMRRBool = false;

		stealthBool = false;
		unicornBool = false;
		goldUFObool = true;
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		GoldPatriotObj.SetActive (false);
		AMRRObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (true);
		nameText.text = "Gold U.F.O.";
		descriptionText.text = string.Empty;
		costText.text = " 30000 ";
		statsText.text = "Doubles value of coins picked up";
		costInt = 30000;

		// Owned branch. GoldUFO = 1 greys the button because the vehicle is already in play.
		if (PlayerPrefs.GetInt ("GoldUFOOwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			goldUFOBuy = false;

			if (PlayerPrefs.GetInt ("GoldUFO") == 1) {
				buyText.color = colorDisabled;
				goldUFOUse = false;
			} 
			if(PlayerPrefs.GetInt ("GoldUFO") == 0){
				buyText.color = colorEnabled;
				goldUFOUse = true;
			}
			
		} else if (PlayerPrefs.GetInt ("GoldUFOOwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: CoinsTotal 29999 leaves goldUFOBuy false, and 30000 sets it.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				goldUFOBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				goldUFOBuy = false;
			}



		} 
	}

	/// <summary>
	/// Displays the AMRR at costInt 50000, the highest price here. The effect named in statsText is
	/// switched on through MovementPlayer.AMRROn, which buyButton and Start call.
	/// </summary>
	public void AMRR(){
        if (shopBool)
            startButton.GetComponent<StartButton>().buttonSound2();
		rocketRobBool = false;
		UFOBool = false;
		highwayStarBool = false;
		patriotBool = false;
		goldPatriotBool = false;
		stealthBool = false;
		unicornBool = false;
		goldUFObool = false;

		AMRRBool = true;
		PatriotObj.SetActive (false);
		HighwayStarObj.SetActive (false);
		UFOObj.SetActive (false);
		RocketRobObj.SetActive (false);
		GoldPatriotObj.SetActive (false);
		stealthObj.SetActive (false);
		unicornObj.SetActive (false);
		GoldUFOObj.SetActive (false);
		AMRRObj.SetActive (true);
		nameText.text = "Antimatter Rocket Rob";
		descriptionText.text = string.Empty;
		costText.text = " 50000 ";
		statsText.text = "Nullifies up to five trees";
		costInt = 50000;

		// Owned branch. AMRRUse is true only while another vehicle's selection key holds the 1.
		if (PlayerPrefs.GetInt ("AMRROwn") == 1) {
			buyText.text = "Use";
			costText.text = string.Empty;
			coinCost.SetActive (false);
			AMRRBuy = false;

			if (PlayerPrefs.GetInt ("AMRR") == 1) {
				buyText.color = colorDisabled;
				AMRRUse = false;
			} 
			if(PlayerPrefs.GetInt ("AMRR") == 0){
				buyText.color = colorEnabled;
				AMRRUse = true;
			}
			
		} else if (PlayerPrefs.GetInt ("AMRROwn") == 0) {
			buyText.text = "Buy";
			coinCost.SetActive (true);
			// Example: CoinsTotal 49999 is short of 50000, so AMRRBuy stays false and a click
			// plays buttonSound3.
			if (PlayerPrefs.GetInt ("CoinsTotal") >= costInt) {
				costText.color = enough;
				buyText.color = colorBuyEnabled;
				AMRRBuy = true;
			} else if (PlayerPrefs.GetInt ("CoinsTotal") < costInt) {
				costText.color = notEnough;
				buyText.color = colorDisabled;
				AMRRBuy = false;
			}



		} 
	}

	/// <summary>
	/// Acts on the vehicle last shown by a display method. Each block checks its ...Bool and
	/// prefers Use over Buy. Use swaps the in-play model and selection key. Buy also deducts
	/// costInt, sets the Own key and plays the purchase effect. The remaining case plays
	/// buttonSound3. Each block ends by calling its own display method, which keeps its flag the
	/// only true one, so one click acts on one vehicle. Before any display call, all flags are
	/// false and nothing happens.
	/// </summary>
	public void buyButton(){

		if (patriotBool) {
			// Use branch. Every other selection key is set to 0 before Patriot is set to 1,
			// leaving a single selected vehicle in PlayerPrefs for the next Start to restore.
			if (patriotUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				PatriotObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("Patriot", 1);
				// The Patriot has neither coin doubling nor the AMRR mode, so both are switched
				// off on MovementPlayer.
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				// Refresh. The Patriot key now reads 1, so the button becomes a greyed Use and
				// patriotUse false. A repeat click therefore falls through to buttonSound3.
				Patriot ();


			} else if (patriotBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

				// Deducts the cost stored by the last display call. For example, CoinsTotal 15000
				// minus costInt 12000 stores 3000. The balance is read again here, not carried
				// over from the check in Patriot().
				PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				// The marker goes because the vehicle is now owned, mirroring what Start does on
				// its next run.
				patriotIcon.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				PatriotObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("Patriot", 1);
				// The Own key is written before the refresh below, so Patriot() takes the owned
				// branch and shows a greyed Use.
				PlayerPrefs.SetInt ("PatriotOwn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				Patriot ();
				// Switching off and then on re-enables the effect even when it is still active
				// from an earlier purchase.
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

			} else {
                // Neither owned-and-unselected nor affordable. The vehicle is either already in
                // play or CoinsTotal is below costInt.
                startButton.GetComponent<StartButton>().buttonSound3();


			}

		}

		// Same Use/Buy/else layout as the Patriot block. Only the Highway Star's model, keys and
		// marker differ.
		if (highwayStarBool) {
			if (highwayStarUse) {
                startButton.GetComponent<StartButton>().buttonSound4();


                PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				HighwayStarObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("HighwayStar", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				HighwayStar ();


			} else if (highwayStarBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

				// Example: CoinsTotal 1500 minus costInt 1000 stores 500.
				PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				highwayStarIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				HighwayStarObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("HighwayStar", 1);
				PlayerPrefs.SetInt ("HighwayStarOwn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();
                // Here the refresh comes after the purchase effect and winSound1, not before them.
                // The flags and texts end up the same either way.
                HighwayStar ();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();


			}

		}
		// U.F.O. block, in the same layout: Use switches selection, Buy also charges 4000 and sets
		// UFOOwn.
		if (UFOBool) {
			if (UFOUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				UFOObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("UFO", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				UFO ();


			} else if (UFOBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				UFOIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				UFOObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("UFO", 1);
				// UFOOwn is set after UFO = 1 but before UFO(), so the refresh reads both keys and
				// greys the button.
				PlayerPrefs.SetInt ("UFOOwn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				UFO ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();


			}

		}
		// Rocket Rob block, in the same layout. Coin doubling and the AMRR mode are both switched
		// off for it.
		if (rocketRobBool) {
			if (rocketRobUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				RocketRobObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("RocketRob", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				RocketRob ();


			} else if (rocketRobBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                // Example: CoinsTotal 9000 minus costInt 8000 stores 1000.
                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				rocketRobIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				RocketRobObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("RocketRob", 1);
				PlayerPrefs.SetInt ("RocketRobOwn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				RocketRob ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();

			}

		}
		// The Gold Patriot sets coinDouble to true in both branches. That is the only
		// MovementPlayer difference from the plain vehicles, and the AMRR mode still goes off.
		if (goldPatriotBool) {
			if (goldPatriotUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				GoldPatriotObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("GoldPatriot", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = true;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				GoldPatriot ();


			} else if (goldPatriotBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                // Example: CoinsTotal 30000 minus costInt 25000 stores 5000.
                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				goldPatriotIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				GoldPatriotObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("GoldPatriot", 1);
				PlayerPrefs.SetInt ("GoldPatriotOwn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = true;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				GoldPatriot ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();

			}

		}
		// Stealth block, in the same layout. MovementPlayer gets no doubling and no AMRR mode.
		if (stealthBool) {
			if (stealthUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				StealthObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("Stealth" , 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				Stealth ();


			} else if (stealthBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				stealthIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				StealthObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				// StealthOwn is written before the Stealth key here, the reverse of some other
				// blocks. The refresh reads both keys afterwards, so the order between them has no
				// effect.
				PlayerPrefs.SetInt ("StealthOwn", 1);
				PlayerPrefs.SetInt ("Stealth" , 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();
                Stealth ();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();

			}

		}

		// Unicorn block, in the same layout. Coin doubling and the AMRR mode are switched off.
		if (unicornBool) {
			if (unicornUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("Unicorn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				Unicorn ();


			} else if (unicornBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                // Example: CoinsTotal 16000 minus costInt 15000 stores 1000.
                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				unicornIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				
				unicornObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("UnicornOwn", 1);
				PlayerPrefs.SetInt ("Unicorn", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

				// The refresh runs last, after the effect and winSound1. At that point UnicornOwn
				// and Unicorn are both 1, so the button ends as a greyed Use.
				Unicorn ();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();

			}

		}

		// Gold U.F.O. block. Like the Gold Patriot, it turns coinDouble on in both branches.
		if (goldUFObool) {
			if (goldUFOUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				
				goldUFOObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = true;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				GoldUFO ();


			} else if (goldUFOBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                // Example: CoinsTotal 40000 minus costInt 30000 stores 10000.
                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				goldUFOIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				
				goldUFOObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("AMRR" , 0);
				PlayerPrefs.SetInt ("GoldUFOOwn", 1);
				PlayerPrefs.SetInt ("GoldUFO", 1);
				player.GetComponent<MovementPlayer> ().coinDouble = true;
				player.GetComponent<MovementPlayer> ().AMRROff ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

				GoldUFO ();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();

			}

		}

		// The AMRR blocks are the only ones that call AMRROn. Every other Use and Buy branch calls
		// AMRROff, so choosing any other vehicle switches the mode back off.
		if (AMRRBool) {
			if (AMRRUse) {
                startButton.GetComponent<StartButton>().buttonSound4();

                PatriotObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("AMRR" , 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROn ();
				AMRR ();


			} else if (AMRRBuy) {
                startButton.GetComponent<StartButton>().buttonSound4();

                // Example: CoinsTotal 60000 minus costInt 50000 stores 10000.
                PlayerPrefs.SetInt ("CoinsTotal", (PlayerPrefs.GetInt ("CoinsTotal") - costInt));
				AMRRIcon.SetActive (false);
				PatriotObjPlay.SetActive (false);
				UFOObjPlay.SetActive (false);
				HighwayStarObjPlay.SetActive (false);
				RocketRobObjPlay.SetActive (false);
				GoldPatriotObjPlay.SetActive (false);
				goldUFOObjPlay.SetActive (false);
				unicornObjPlay.SetActive (false);
				StealthObjPlay.SetActive (false);
				AMRRObjPlay.SetActive (true);
				PlayerPrefs.SetInt ("UFO", 0);
				PlayerPrefs.SetInt ("Patriot", 0);
				PlayerPrefs.SetInt ("HighwayStar", 0);
				PlayerPrefs.SetInt ("RocketRob", 0);
				PlayerPrefs.SetInt ("GoldPatriot", 0);
				PlayerPrefs.SetInt ("Stealth" , 0);
				PlayerPrefs.SetInt ("Unicorn", 0);
				PlayerPrefs.SetInt ("GoldUFO", 0);
				PlayerPrefs.SetInt ("AMRROwn", 1);
				PlayerPrefs.SetInt ("AMRR" , 1);
				player.GetComponent<MovementPlayer> ().coinDouble = false;
				player.GetComponent<MovementPlayer> ().AMRROn ();
				buyVehicleParticles.SetActive (false);
				buyVehicleParticles.SetActive (true);
                startButton.GetComponent<StartButton>().winSound1();

				// The refresh comes last. With AMRROwn and AMRR both at 1, AMRR() greys the
				// button, so the next click plays buttonSound3.
				AMRR ();

			} else {
                startButton.GetComponent<StartButton>().buttonSound3();

			}

		}


	}

}
