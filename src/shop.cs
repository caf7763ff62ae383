/*
 * Runs the shop scene, where characters and sea rides are bought with in-game coins kept in
 * PlayerPrefs and coin packs are handed to an in-app purchase component. Tab methods switch panels
 * and pick a default item. Item methods set the price, the preview model and currentSelected, then
 * call is_not_Purchased or is_Purchased to choose which buttons show. Buy_Func picks its branch
 * from currentSelected's GameObject name. is_Equipped writes the equip flags and the Player or
 * lifeBoatt ints that is_Purchased and lifeBoatbtn_func read back. Update polls PlayerPrefs flags
 * each frame, credits coins once per flag, and mirrors TotalCoins into the label.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.EventSystems;
using AdColony;

/// <summary>
/// Every public GameObject and Text field must be assigned in the scene, because each method calls
/// SetActive or reads .name on them without null checks. Item methods read
/// EventSystem.current.currentSelectedGameObject, so they expect to run while a UI object is
/// selected.
/// </summary>
public class shop : MonoBehaviour {
	public GameObject lifeBoat_Panel;
	public GameObject banda_Panel;
	public GameObject coins_Panel;
	public GameObject malech;
	public GameObject malech2;
	public GameObject femalech;
	public GameObject boych;
	public GameObject lifeTube;
	public GameObject fish;
	public GameObject seaShell;
	public GameObject coinpack;
	public GameObject sackpack;
	public GameObject chestpack;

	public GameObject chracterItems;
	public GameObject CoinItems;
	public GameObject SeaItems;

	/// <summary>
	/// Working copy of the coin balance, loaded from "TotalCoins" in Start. Each debit and credit
	/// changes this field first and then writes it back, so later writes are based on it rather
	/// than on the stored value.
	/// </summary>
	private int Tcoins;
	/// <summary>
	/// Set by the last item method called and compared in Buy_Func, so Buy_Func uses whatever price
	/// the most recent item method set. For coin packs 99 only feeds the price label.
	/// </summary>
	private int price;
	/// <summary>
	/// Name of the object the EventSystem has selected this frame; Update compares it with
	/// lastSelected.name to decide which highlight to show.
	/// </summary>
	private string selectedName;
	public Text totalcointext;
	public Text priceText;

	/// <summary>
	/// currentSelected's name chooses the Buy_Func branch; lastSelected's first child is hidden by
	/// Update when the selection moves to another object.
	/// </summary>
	public GameObject lastSelected;
	public GameObject currentSelected;
	public GameObject firstmale;
	public GameObject firstboat;
	public GameObject firstcoin;

	public GameObject equipBtn;
	public GameObject priceBtn;
	public GameObject buyBtn;
	public GameObject equippedBtn;
	/// <summary>
	/// Static, so these values survive scene reloads within one run. isCoinpack, isSack and isChest
	/// decide whether the pack locks are shown; the others are only set true in Buy_Func.
	/// </summary>
	private static bool isFemale = false;
	private static bool isMale = false;
	private static bool isBoat;
	private static bool isSeashell;
	private static bool isFish;
	private static bool isCoinpack;
	private static bool isSack;
	private static bool isChest;
	private static bool isBoy = false;

	public GameObject boyLock;
	public GameObject maleLock;
	public GameObject maleLock2;
	public GameObject femaleLock;
	public GameObject boatLock;
	public GameObject fishLock;
	public GameObject shellLock;
	public GameObject coinLock;
	public GameObject sackLock;
	public GameObject chestLock;



	public InappPurchases script;
	/// <summary>
	/// Holds one of "boy", "male", "male2", "female", "Tube", "shell" or "fish". is_Purchased and
	/// is_Equipped compare against these exact strings, so a new item needs a matching value in
	/// both.
	/// </summary>
	private static string currentCharacter;


	public GameObject mymusic;
	public AudioClip btnclickSound;
	private AudioSource audio;


	public static int counter;

	public GameObject getCoins_Panel;
	/// <summary>
	/// isShop is cleared in Start and set in Get_coins before the rewarded ad. iswatchVideo is true
	/// while the get-coins panel is open from No_balance, and back_Func uses it to close that panel
	/// instead of leaving the scene.
	/// </summary>
	public static bool isShop;
	public static bool iswatchVideo;

	/// <summary>
	/// lifeBoatbtn_func indexes 0 to 2, so this array needs at least three entries.
	/// </summary>
	public GameObject[] rides;

	void Start () {
		isShop = false;
		// Restores normal time so the shop runs even if timeScale was left at 0.
		Time.timeScale = 1;
		audio = GetComponent<AudioSource> ();
		if (PlayerPrefs.GetString ("MusicOn") == ("True")) {
			mymusic.GetComponent<AudioSource> ().Play ();
		} else {
			mymusic.GetComponent<AudioSource> ().Stop ();
		}
		// Renames lastSelected to firstmale's name, so Update's name comparison treats that button
		// as the current selection from the start.
		selectedName = firstmale.name;
		lastSelected.name = selectedName;
		isChest = false;
		isSack = false;
		isCoinpack = false;

		// The boy is marked owned on every start, so is_Equipped can always equip it.
		PlayerPrefs.SetString ("myBoy", "true");
		PlayerPrefs.Save ();
		// Only the first equip flag that reads "true" in this order is used. For example, if
		// boyEquip and boatEquip are both "true", only the boy lock is hidden and currentCharacter
		// becomes "boy". If none is set, the boat lock is shown.
		if (PlayerPrefs.GetString ("boyEquip") == ("true")) {
			boyLock.SetActive (false);
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
			currentCharacter = "boy";
		} else if (PlayerPrefs.GetString ("maleEquip") == ("true")) {
			maleLock.SetActive (false);
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
			currentCharacter = "male";
		} else if (PlayerPrefs.GetString ("girlEquip") == ("true")) {
			femaleLock.SetActive (false);
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
			currentCharacter = "female";
		} else if (PlayerPrefs.GetString ("boatEquip") == ("true")) {
			boatLock.SetActive (false);
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
			currentCharacter = "Tube";
		} else if (PlayerPrefs.GetString ("shellEquip") == ("true")) {
			shellLock.SetActive (false);
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
			currentCharacter = "shell";
		} else if (PlayerPrefs.GetString ("fishEquip") == ("true")) {
			fishLock.SetActive (false);
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
			currentCharacter = "fish";
		} else {
			boatLock.SetActive (true);
		}



		// The scene opens on the character tab with the boy preview, which is why the label reads
		// "Free".
		banda_Panel.SetActive (true);
		chracterItems.SetActive (true);
		boych.SetActive (true);
		Tcoins = PlayerPrefs.GetInt ("TotalCoins");
		// Child 0 of a selectable item is its highlight marker; this turns it on for the starting
		// item.
		currentSelected.transform.GetChild (0).gameObject.SetActive (true);
		totalcointext.text = "" + Tcoins.ToString ();
		priceText.text = "Free";
		AdsManager.Instance.hideBanner ();
		AdsManager.Instance.hideLargeNativeAd ();

	}

	void playSound()
	{
		// GetString returns an empty string for a missing key, so sound stays off until "SoundOn"
		// is stored exactly as "True".
		if(PlayerPrefs.GetString("SoundOn") == "True")
		{
			audio.PlayOneShot (btnclickSound);

		}
	}

	void Update () {
		// Reads PlayerPrefs every frame, so the label also reflects changes written outside this
		// script.
		totalcointext.text = "" + PlayerPrefs.GetInt ("TotalCoins").ToString ();
		if (Input.GetKeyDown (KeyCode.Escape)) {
			back_Func ();
		}
		// Each reward flag is reset to "false" in the same frame it is credited, so the amount is
		// added once. Example: Tcoins 500 with Get_sack "true" becomes 14500, and the flag reads
		// "false" on the next frame. The new total is Tcoins plus the amount, not the stored
		// TotalCoins plus the amount.
		if (PlayerPrefs.GetString ("Get_Coins") == "true") {
			coinLock.SetActive (false);
			isCoinpack = true;
			Tcoins += 10000;
			PlayerPrefs.SetInt ("TotalCoins", Tcoins);
			PlayerPrefs.SetString ("Get_Coins", "false");
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetString ("Get_sack") == ("true")) {
			sackLock.SetActive (false);
			isSack = true;
			Tcoins += 14000;
			PlayerPrefs.SetInt ("TotalCoins", Tcoins);
			PlayerPrefs.SetString ("Get_sack", "false");
			PlayerPrefs.Save ();
		}

		if (PlayerPrefs.GetString ("Get_chest") == ("true")) {
			chestLock.SetActive (false);
			isChest = true;
			Tcoins += 20000;
			PlayerPrefs.SetInt ("TotalCoins", Tcoins);
			PlayerPrefs.SetString ("Get_chest", "false");
			PlayerPrefs.Save ();
		}
		// A completed video reward closes the get-coins panel and adds 1000 coins.
		if (PlayerPrefs.GetString ("coinsViaVideo") == "true") {
			getCoins_Panel.SetActive (false);
			Tcoins += 1000;
			PlayerPrefs.SetInt ("TotalCoins", Tcoins);
			PlayerPrefs.SetString ("coinsViaVideo", "false");
			PlayerPrefs.Save ();
		}


		// If the selection still has lastSelected's name, its first child is turned on; otherwise
		// lastSelected's marker is turned off. Any selected object must have at least one child,
		// or GetChild throws.
		if (EventSystem.current.currentSelectedGameObject != null) {
			selectedName = EventSystem.current.currentSelectedGameObject.name;
			if (selectedName == lastSelected.name) {
				EventSystem.current.currentSelectedGameObject.transform.GetChild (0).gameObject.SetActive (true);
			} else {
				lastSelected.transform.GetChild (0).gameObject.SetActive (false);
			}

		}
	}
	/// <summary>
	/// Calling boy_Func makes the boy the previewed item, sets currentCharacter to "boy" and
	/// refreshes the equip buttons.
	/// </summary>
	public void banda_func() {
		playSound ();

		chracterItems.SetActive (true);
		banda_Panel.SetActive (true);
		lifeBoat_Panel.SetActive (false);
		coins_Panel.SetActive (false);
		CoinItems.SetActive (false);
		SeaItems.SetActive (false);

		boy_Func ();

		isChest = false;
		isSack = false;
		isCoinpack = false;
	}

	public void lifeBoatbtn_func() {
		// Player 1 or 2 shows rides 0 and 2 and hides ride 1; Player 3 or 4 does the reverse. Any
		// other value leaves the rides as they were.
		print (PlayerPrefs.GetInt ("Player"));
		if (PlayerPrefs.GetInt ("Player") == 1 || PlayerPrefs.GetInt ("Player") == 2) {
			rides [0].SetActive (true);
			rides [1].SetActive (false);
			rides [2].SetActive (true);
		
		} else if (PlayerPrefs.GetInt ("Player") == 3 || PlayerPrefs.GetInt ("Player") == 4) {
			rides [0].SetActive (false);
			rides [1].SetActive (true);
			rides [2].SetActive (false);
		
		}

		playSound ();
		SeaItems.SetActive (true);
		banda_Panel.SetActive (false);
		lifeBoat_Panel.SetActive (true);
		coins_Panel.SetActive (false);
		chracterItems.SetActive (false);
		CoinItems.SetActive (false);

		lifeTube.SetActive (true);
		fish.SetActive (false);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);

		price = 8000;
		priceText.text = "" + price.ToString ();
		// The clicked tab becomes lastSelected, but currentSelected is forced to firstboat, so
		// Buy_Func uses that button's name.
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = firstboat;
		// An empty "myBoat" means the tube was never bought; Buy_Func stores "true" there.
		if (PlayerPrefs.GetString ("myBoat") == ("")) {
			boatLock.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (false);

		} else {
			currentCharacter = "Tube";
			is_Purchased ();
			// Once the tube is owned, the fish and shell locks are hidden along with the boat
			// lock.
			boatLock.SetActive (false);
			fishLock.SetActive (false);
			shellLock.SetActive (false);


		}
		isChest = false;
		isSack = false;
		isCoinpack = false;


	}
	public void coinspackbtn_Func() {
		playSound ();
		CoinItems.SetActive (true);
		banda_Panel.SetActive (false);
		lifeBoat_Panel.SetActive (false);
		coins_Panel.SetActive (true);
		SeaItems.SetActive (false);
		chracterItems.SetActive (false);
		coinpack.SetActive (true);
		sackpack.SetActive (false);
		chestpack.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		price = 99;
		// Prints "0." followed by 99, giving "0.99"; this price is not a coin amount.
		priceText.text = "0." + price.ToString ();

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = firstcoin;
		isChest = false;
		isSack = false;
		// The flag is cleared just before the check, so the coin lock is always shown when this
		// tab opens.
		isCoinpack = false;
		if (!isCoinpack) {
			coinLock.SetActive (true);
		}

		// Packs are never equipped, so only the price and buy buttons are shown.
		is_not_Purchased ();
		equipBtn.SetActive (false);
		equippedBtn.SetActive(false);
	}

	/// <summary>
	/// Costs 12000 coins; ownership is the "myMale" key. currentSelected becomes the clicked
	/// button, so its GameObject name must be "male" for Buy_Func to match.
	/// </summary>
	public void male_Func() {
		playSound ();

		price = 12000;
		priceText.text = "" + price.ToString ();
		malech.SetActive (true);
		femalech.SetActive (false);
		boych.SetActive (false);
		malech2.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (PlayerPrefs.GetString ("myMale") == ("")) {
			maleLock.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive(false);
	
		} else {
			// Owning this character hides all four character locks.
			currentCharacter = "male";
			is_Purchased ();
			maleLock.SetActive (false);
			maleLock2.SetActive (false);
			boyLock.SetActive (false);
			femaleLock.SetActive (false);
			
		}
	}
	/// <summary>
	/// Costs 20000 coins; ownership is "myMale2" and the button name must be "male2".
	/// </summary>
	public void male_2_Func() {
		playSound ();

		price = 20000;
		priceText.text = "" + price.ToString ();
		malech2.SetActive (true);
		malech.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (PlayerPrefs.GetString ("myMale2") == ("")) {
			maleLock2.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive(false);

		} else {
			currentCharacter = "male2";
			is_Purchased ();
			maleLock.SetActive (false);
			maleLock2.SetActive (false);
			boyLock.SetActive (false);
			femaleLock.SetActive (false);

		}
	}
	/// <summary>
	/// Costs 16000 coins; ownership is "myGirl" and the button name must be "female".
	/// </summary>
	public void female_Func() {
		playSound ();
		price = 16000;
		priceText.text = "" + price.ToString ();
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (true);
		boych.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);

		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (PlayerPrefs.GetString ("myGirl") == ("")) {
			femaleLock.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive(false);

		} else {
			currentCharacter = "female";
			is_Purchased ();
			femaleLock.SetActive (false);
			boyLock.SetActive (false);
			maleLock.SetActive (false);
			maleLock2.SetActive (false);

		}
	}
	/// <summary>
	/// Treated as always owned: no PlayerPrefs check is made before is_Purchased, and price is left
	/// unchanged.
	/// </summary>
	public void boy_Func() {
		playSound();
		priceText.text = "Free";
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (true);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		currentCharacter = "boy";
		is_Purchased ();
		boyLock.SetActive (false);
		maleLock.SetActive (false);
		femaleLock.SetActive (false);
		maleLock2.SetActive (false);


	}

	/// <summary>
	/// Costs 8000 coins with ownership in "myBoat". Unlike lifeBoatbtn_func, currentSelected is the
	/// clicked button and the rides are not toggled.
	/// </summary>
	public void lifeBoat_Func() {
		playSound ();
		price = 8000;
		priceText.text = "" + price.ToString ();
		lifeTube.SetActive (true);
		fish.SetActive (false);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (PlayerPrefs.GetString ("myBoat") == ("")) {
			boatLock.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (false);

		} else {
			currentCharacter = "Tube";
			is_Purchased ();
			boatLock.SetActive (false);
			fishLock.SetActive (false);
			shellLock.SetActive (false);

		}
	}
	/// <summary>
	/// Costs 12000 coins with ownership in "myFish"; owning it hides the other two ride locks.
	/// </summary>
	public void fish_Func() {
		playSound ();
		price = 12000;
		priceText.text = "" + price.ToString ();
		lifeTube.SetActive (false);
		fish.SetActive (true);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (PlayerPrefs.GetString ("myFish") == ("")) {
			fishLock.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (false);

		} else {
			currentCharacter = "fish";
			is_Purchased ();
			fishLock.SetActive (false);
			boatLock.SetActive (false);
			shellLock.SetActive (false);

		}
	}
	/// <summary>
	/// Costs 18000 coins with ownership in "myShell"; the button name must be "sea shell", with its
	/// space, for Buy_Func to match.
	/// </summary>
	public void seashell_func() {
		playSound ();
		price = 18000;
		priceText.text = "" + price.ToString ();
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (true);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		chestpack.SetActive (false);
		coinpack.SetActive (false);
		sackpack.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (PlayerPrefs.GetString ("myShell") == ("")) {
			shellLock.SetActive (true);
			is_not_Purchased ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (false);

		} else {
			currentCharacter = "shell";
			is_Purchased ();
			shellLock.SetActive (false);
			boatLock.SetActive (false);
			fishLock.SetActive (false);

		}
	}

	public void coins_func() {
		playSound ();
		price = 99;
		priceText.text = "0." + price.ToString ();
		coinpack.SetActive (true);
		sackpack.SetActive (false);
		chestpack.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		// isCoinpack is only set true by Update after a Get_Coins credit, and the tab methods
		// clear it again.
		if (!isCoinpack) {
			coinLock.SetActive (true);
		}
		sackLock.SetActive (false);
		chestLock.SetActive (false);
	}
	public void sack_func() {
		playSound ();
		price = 99;
		// Prints "1." followed by 99, giving "1.99"; the chest label gives "2.99" the same way.
		priceText.text = "1." + price.ToString ();
		coinpack.SetActive (false);
		sackpack.SetActive (true);
		chestpack.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (!isSack) {
			sackLock.SetActive (true);
		}
		chestLock.SetActive (false);
		coinLock.SetActive(false);
	}
	public void chest_func() {
		playSound ();
		price = 99;
		priceText.text = "2." + price.ToString ();
		chestpack.SetActive (true);
		coinpack.SetActive (false);
		sackpack.SetActive (false);
		lifeTube.SetActive (false);
		fish.SetActive (false);
		seaShell.SetActive (false);
		malech.SetActive (false);
		malech2.SetActive (false);
		femalech.SetActive (false);
		boych.SetActive (false);
		lastSelected = EventSystem.current.currentSelectedGameObject;
		currentSelected = lastSelected;
		if (!isChest) {
			chestLock.SetActive (true);
		}
		sackLock.SetActive (false);
		coinLock.SetActive (false);
	}

	/// <summary>
	/// Branches on currentSelected.name, which must match these literals exactly, including "SACK"
	/// in capitals. For coin items, the balance must cover price: with Tcoins 15000 and the female
	/// price of 16000, No_balance opens the get-coins panel; with 20000, 4000 is saved. A
	/// successful buy shows the Equip button but does not equip the item.
	/// </summary>
	public void Buy_Func() {
		playSound ();
		// The check is against "boyfirst", while boy_Func makes the clicked button
		// currentSelected, so this branch runs only if that button carries this name.
		if (currentSelected.name == "boyfirst") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myBoy", "true");
				PlayerPrefs.Save ();
				isBoy = true;
				currentCharacter = "boy";
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
				equipBtn.SetActive (true);
				boyLock.SetActive (false);
			} else {
				No_balance ();
			}

		}else if (currentSelected.name == "female") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myGirl", "true");
				PlayerPrefs.Save ();
				isFemale = true;
				currentCharacter = "female";
				femaleLock.SetActive (false);
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
				equipBtn.SetActive (true);
			} else {
				No_balance ();
			}	
		} else if (currentSelected.name == "male") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myMale", "true");
				PlayerPrefs.Save ();
				
				isMale = true;
				currentCharacter = "male";
				maleLock.SetActive (false);
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
				equipBtn.SetActive (true);
			} else {
				No_balance ();
			}

		} else if (currentSelected.name == "male2") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myMale2", "true");
				PlayerPrefs.Save ();
				
				isMale = true;
				currentCharacter = "male2";
				maleLock2.SetActive (false);
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
				equipBtn.SetActive (true);
			} else {
				No_balance ();
			}

		}else if (currentSelected.name == "lifeTubefirst") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myBoat", "true");
				PlayerPrefs.Save ();
				isBoat = true;
				currentCharacter = "Tube";
				boatLock.SetActive (false);
				equipBtn.SetActive (true);
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
			} else {
				No_balance ();
			}

		} else if (currentSelected.name == "sea shell") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myShell", "true");
				PlayerPrefs.Save ();
				isSeashell = true;
				currentCharacter = "shell";
				shellLock.SetActive (false);
				equipBtn.SetActive (true);
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
			} else {

				No_balance ();
			}
		} else if (currentSelected.name == "fish") {
			if (Tcoins >= price) {
				Tcoins = Tcoins - price;
				
				PlayerPrefs.SetInt ("TotalCoins", Tcoins);
				PlayerPrefs.SetString ("myFish", "true");
				PlayerPrefs.Save ();
				isFish = true;
				currentCharacter = "fish";
				fishLock.SetActive (false);
				equipBtn.SetActive (true);
				priceBtn.SetActive (false);
				buyBtn.SetActive (false);
			} else {
				No_balance ();
			}
		} else if (currentSelected.name == "coinsPACKfirst") {
			
			// Coin packs only pass a product id to the purchase component. Coins are added in
			// Update when the Get_Coins, Get_sack or Get_chest flag reads "true".
			script.Purchase ("coins_10k");
			
		} else if (currentSelected.name == "SACK") {
			script.Purchase ("coins_14k");
			
		} else if (currentSelected.name == "chest") {
			
			script.Purchase ("coins_20k");
			
		}

	}

	/// <summary>
	/// Escape in Update also lands here. If the get-coins panel is open, the first press only
	/// closes it; otherwise the main menu flags are set before loading "mainMenu".
	/// </summary>
	public void back_Func() {
		playSound ();	
		if (iswatchVideo) {
			getCoins_Panel.SetActive (false);
			iswatchVideo = false;
		} else {
			MainMenuScript.isLevelSelect = false;
			MainMenuScript.isMainMenu = true;
			SceneManager.LoadScene ("mainMenu");
		}
	}

	public void next_Func() {
		playSound ();
		SceneManager.LoadScene ("Splash");
	}

	/// <summary>
	/// Callers hide both equip buttons themselves after calling this.
	/// </summary>
	void is_not_Purchased() {
		priceBtn.SetActive (true);
		buyBtn.SetActive (true);
	}

	/// <summary>
	/// Shows Equipped when the stored equip flag matches currentCharacter and, for characters, the
	/// Player int. It then clears the other flags in the same group. Example: Player 2, maleEquip
	/// "true" and currentCharacter "male" set boyEquip, girlEquip and maleEquip2 to "false".
	/// Characters and rides are separate groups, so equipping a ride leaves character flags alone.
	/// If no branch matches, Equip is shown.
	/// </summary>
	void is_Purchased() {
		priceBtn.SetActive (false);
		buyBtn.SetActive (false);

		if (PlayerPrefs.GetString ("boyEquip") == ("true") && currentCharacter == "boy" && PlayerPrefs.GetInt ("Player") == 1) {
			PlayerPrefs.SetString ("maleEquip", "false");
			PlayerPrefs.SetString ("girlEquip", "false");
			PlayerPrefs.SetString ("maleEquip2", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
		} else if (PlayerPrefs.GetString ("maleEquip") == ("true") && currentCharacter == "male" && PlayerPrefs.GetInt ("Player") == 2) {
			PlayerPrefs.SetString ("boyEquip", "false");
			PlayerPrefs.SetString ("girlEquip", "false");
			PlayerPrefs.SetString ("maleEquip2", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
		} else if (PlayerPrefs.GetString ("girlEquip") == ("true") && currentCharacter == "female" && PlayerPrefs.GetInt ("Player") == 3) {
			PlayerPrefs.SetString ("boyEquip", "false");
			PlayerPrefs.SetString ("maleEquip", "false");
			PlayerPrefs.SetString ("maleEquip2", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
		} else if (PlayerPrefs.GetString ("maleEquip2") == ("true") && currentCharacter == "male2" && PlayerPrefs.GetInt ("Player") == 4) {
			PlayerPrefs.SetString ("boyEquip", "false");
			PlayerPrefs.SetString ("girlEquip", "false");
			PlayerPrefs.SetString ("maleEquip", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
		} else if (PlayerPrefs.GetString ("boatEquip") == ("true") && currentCharacter == "Tube") {
			PlayerPrefs.SetString ("shellEquip", "false");
			PlayerPrefs.SetString ("fishEquip", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
		} else if (PlayerPrefs.GetString ("shellEquip") == ("true") && currentCharacter == "shell") {
			PlayerPrefs.SetString ("boatEquip", "false");
			PlayerPrefs.SetString ("fishEquip", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);

		} else if (PlayerPrefs.GetString ("fishEquip") == ("true") && currentCharacter == "fish") {
			PlayerPrefs.SetString ("boatEquip", "false");
			PlayerPrefs.SetString ("shellEquip", "false");
			PlayerPrefs.Save ();
			equipBtn.SetActive (false);
			equippedBtn.SetActive (true);
		
		} else {
			equippedBtn.SetActive (false);
			equipBtn.SetActive (true);
		}

	}
	/// <summary>
	/// Needs both the ownership key and a matching currentCharacter. It stores Player as 1 boy, 2
	/// male, 3 female or 4 male2, and lifeBoatt as 1 tube, 2 shell or 3 fish. The equip flag is
	/// written before is_Purchased, which then clears the others and shows Equipped. If the item is
	/// not owned, nothing changes.
	/// </summary>
	public void is_Equipped() {
		if (PlayerPrefs.GetString ("myBoy") == ("true") && currentCharacter == "boy") {
			PlayerPrefs.SetString ("boyEquip", "true");
			PlayerPrefs.SetInt ("Player", 1);
			PlayerPrefs.Save ();
			is_Purchased ();
		} else if (PlayerPrefs.GetString ("myMale") == ("true") && currentCharacter == "male") {
			PlayerPrefs.SetString ("maleEquip", "true");
			PlayerPrefs.SetInt ("Player", 2);
			PlayerPrefs.Save ();
			is_Purchased ();
		} else if (PlayerPrefs.GetString ("myMale2") == ("true") && currentCharacter == "male2") {
			PlayerPrefs.SetString ("maleEquip2", "true");
			PlayerPrefs.SetInt ("Player", 4);
			PlayerPrefs.Save ();
			is_Purchased ();
		} else if (PlayerPrefs.GetString ("myGirl") == ("true") && currentCharacter == "female") {
			PlayerPrefs.SetString ("girlEquip", "true");
			PlayerPrefs.SetInt ("Player", 3);
			PlayerPrefs.Save ();
			is_Purchased ();
		} else if (PlayerPrefs.GetString ("myBoat") == ("true") && currentCharacter == "Tube") {
			PlayerPrefs.SetString ("boatEquip", "true");
			PlayerPrefs.SetInt ("lifeBoatt", 1);
			PlayerPrefs.Save ();
			is_Purchased ();
		} else if (PlayerPrefs.GetString ("myShell") == ("true") && currentCharacter == "shell") {
			PlayerPrefs.SetString ("shellEquip", "true");
			PlayerPrefs.SetInt ("lifeBoatt", 2);
			PlayerPrefs.Save ();
			is_Purchased ();
		} else if (PlayerPrefs.GetString ("myFish") == ("true") && currentCharacter == "fish") {
			PlayerPrefs.SetString ("fishEquip", "true");
			PlayerPrefs.SetInt ("lifeBoatt", 3);
			PlayerPrefs.Save ();
			is_Purchased ();
		}

	}
	void No_balance() {
		// Setting iswatchVideo makes the next back press close this panel instead of leaving the
		// scene.
		iswatchVideo = true;
		getCoins_Panel.SetActive (true);
	}

	/// <summary>
	/// Closes the panel and starts a rewarded ad; isShop stays true as a static after this call.
	/// The coins themselves are credited through the "coinsViaVideo" branch in Update.
	/// </summary>
	public void Get_coins() {
		iswatchVideo = false;
		isShop = true;
		getCoins_Panel.SetActive (false);

		AdsManager.Instance.showRewardedUnityApplovin ();

}
	/// <summary>
	/// Closes the get-coins panel without any reward and clears iswatchVideo, so back leaves the
	/// scene again.
	/// </summary>
	public void cancel_Btn() {
		iswatchVideo = false;
		getCoins_Panel.SetActive (false);

	}


}
