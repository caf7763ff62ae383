/*
 * Drives the player's rider during a run. Awake picks the character and ride texture from saved
 * prefs. Start picks one of three obstacle sets and starts the run after a fixed delay. Each
 * unpaused frame, Update drains the power-up bars and hides life icons as hits add up. Trigger
 * contacts apply coins, power-ups and hazards, and named Invoke callbacks end the timed effects.
 * Static fields such as Counter, isGameStart, isMagnet and doubleCoin share state with other
 * scripts, and SimpleGUI's pause, game-over and level-clear flags both gate Update and receive
 * this script's results.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerControl : MonoBehaviour 
{
	AudioSource audio;

	public AudioClip coinSound;
	public AudioClip bucketSound;
	public AudioClip BoostSound;
	public AudioClip ballpickupSound;
	public AudioClip boatSound;
	public AudioClip magnetSound;
	public AudioClip hitSound;
	public AudioClip shieldSound;

	public Text coinText1;
	public Text coinText2;

	/// <summary>
	/// Counts unshielded hurdle hits. Values 1, 2 and 3 hide the right, center and left life icons
	/// in turn.
	/// </summary>
	int healthCounter = 0;

	/// <summary>
	/// Coin total for the current session. It starts from the saved "TotalCoins" and is written
	/// back after every pickup.
	/// </summary>
	public static int Counter;
	public GameObject splashEffect;
	public GameObject boostEffect;
	public GameObject startPanel;
	public GameObject coinEffect;
	public GameObject ballEffect;
	public Transform player;
	public Transform child;
	float speed;
	public static bool isGameStart;
	public static bool isMagnet;

	public Image BoostBar;
	public Image MagnetBar;
	public Image ballBar;

	public Image BoostBar2;
	public Image MagnetBar2;
	public Image ballBar2;

	Animation anim;

	public GameObject magEffectObj;
	public GameObject BallEffectObj;
	public GameObject BoostEffectObj;

	public GameObject set_1;
	public GameObject set_2;
	public GameObject set_3;
	public GameObject drops;

	public GameObject magEffectObj_2;
	public GameObject BallEffectObj_2;
	public GameObject BoostEffectObj_2;

	public GameObject shieldEffect;
	public GameObject bombBtn;

	bool isBoost = false;
	bool isBall = false;
	bool isShield = false;

	bool isSlowDown = false;

	public GameObject left;
	public GameObject center;
	public GameObject right;

	/// <summary>
	/// Opens the hurdle-hit window. It is false for 1.5 seconds after a counted hit, so a cluster
	/// of hurdles costs only one life.
	/// </summary>
	bool doOnce;
	public static bool isTunnelStart;

	public static bool doubleCoin = false;

	int randomNum;

	/// <summary>
	/// Being static, the last chosen set survives scene reloads, which lets Start avoid picking the
	/// same set twice in a row.
	/// </summary>
	static int lastRandomNumber;

	int levelNumbr;

	public Transform boy;
	public Transform femalecart;
	public Transform femaledragon;
	public Transform defaultPlayer;
	public Transform maledragon;

	/// <summary>
	/// Indexed by the saved "Player" value, so slots 1 to 4 line up with the four characters.
	/// </summary>
	public GameObject[] Ride;

	public Texture rideTex;
	public Texture rideTex2;
	public Texture rideTex3;

	GameObject tempObj;

	public cameraShake camShakeScript;



	/// <summary>
	/// A missing "Player" pref reads as 0 and falls to defaultPlayer. The ride texture changes only
	/// for certain pairs: lifeBoatt 2 gives rideTex to players 1 and 2, and lifeBoatt 1 or 3 gives
	/// rideTex3 or rideTex2 to players 3 and 4. Any other pair keeps the current material.
	/// </summary>
	void Awake()
	{
		
		levelNumbr = PlayerPrefs.GetInt ("EnvNumber");

		if(PlayerPrefs.GetInt("Player") == 1)
		{
			child = boy;
		}

		else if(PlayerPrefs.GetInt("Player") == 2)
		{
			child = femalecart;
		}
		else if(PlayerPrefs.GetInt("Player") == 3)
		{
			child = femaledragon;
		}
		else if(PlayerPrefs.GetInt("Player") == 4)
		{
			child = maledragon;
		}
		else
		{
			child = defaultPlayer;
		}


		if(PlayerPrefs.GetInt("lifeBoatt") == 2)
		{
			if(PlayerPrefs.GetInt("Player") == 1)
			{
				Ride[1].GetComponent<Renderer> ().material.mainTexture = rideTex;
			}
			else if(PlayerPrefs.GetInt("Player") == 2)
			{
				Ride[2].GetComponent<Renderer> ().material.mainTexture = rideTex;

			}
			
		}

		else if(PlayerPrefs.GetInt("lifeBoatt") == 1)
		{
			if(PlayerPrefs.GetInt("Player") == 3)
			{
				Ride[3].GetComponent<Renderer> ().material.mainTexture = rideTex3;
			}
			else if(PlayerPrefs.GetInt("Player") == 4)
			{
				Ride[4].GetComponent<Renderer> ().material.mainTexture = rideTex3;

			}
		
		}

		else if(PlayerPrefs.GetInt("lifeBoatt") == 3)
		{

			if(PlayerPrefs.GetInt("Player") == 3)
			{
				Ride[3].GetComponent<Renderer> ().material.mainTexture = rideTex2;
			}
			else if(PlayerPrefs.GetInt("Player") == 4)
			{
				Ride[4].GetComponent<Renderer> ().material.mainTexture = rideTex2;

			}
		
		
		}


			// The chosen child must be active before Start reads its Animation component.
			child.gameObject.SetActive(true);
	

	}

	void Start () 
	{
		doubleCoin = false;
		isShield = false;
		doOnce = true;
		healthCounter = 0;
		isMagnet = false;
		isGameStart = false;
		audio = GetComponent < AudioSource > ();
		anim = child.GetComponent<Animation>();

		// The run stays frozen until startANim sets isGameStart, hides the start panel and enables
		// movement on the parent.
		Invoke ("startANim", 4.683f);
		// Range with ints excludes the top value, so this gives 0, 1 or 2. A repeat of the last
		// set is rerolled only once. For example, if the last set was 1 and the roll is 1, the
		// reroll can still return 1.
		randomNum =  Random.Range (0, 3);

		if(randomNum == lastRandomNumber){ 
			randomNum =  Random.Range (0, 3);
		}

		if(randomNum == 0)
		{
			set_1.SetActive(true);	
		}
		else if(randomNum == 1)
		{
			set_2.SetActive(true);	

		}
		else if(randomNum == 2)
		{
			// Set 3 is used only when EnvNumber is above 4. Otherwise roll 2 falls back to set 2,
			// but lastRandomNumber still stores 2.
			if(levelNumbr > 4){
				set_3.SetActive(true);	
			}else{
				set_2.SetActive(true);	
			}
		}

		lastRandomNumber = randomNum;

		Counter = PlayerPrefs.GetInt ("TotalCoins");

		
	}

	void startANim()
	{

		isGameStart = true;
		startPanel.SetActive (false); 
		transform.parent.GetComponent<hoMove> ().enabled = true;

	}


	
	void Update ()
	{
		// Bars freeze and hits stop being tallied while the game is paused, over or cleared.
		if(SimpleGUI.IsPause == false &&  SimpleGUI.isGameOver == false &&  SimpleGUI.isLevelclear == false) 
		{
			
			// Reads the saved total instead of Counter. The two match because each coin pickup
			// saves at once.
			coinText1.text = "" + PlayerPrefs.GetInt ("TotalCoins").ToString ();
			coinText2.text = "" + PlayerPrefs.GetInt ("TotalCoins").ToString ();
			
			if(isMagnet)
			{
				if(MagnetBar.fillAmount > 0)
				{
					// Draining 0.02 per frame empties a full bar in about 50 frames, so the
					// effect's length depends on frame rate, about 0.83 seconds at 60 fps.
					MagnetBar.fillAmount -= .02f;
					MagnetBar2.fillAmount -= .02f;
					
				}
				else
				{
					magEffectObj.SetActive(false);
					magEffectObj_2.SetActive(false);
					
					MagnetBar.fillAmount = 1;
					MagnetBar2.fillAmount = 1;

					isMagnet =false;
				}
			}
			
			if(isBall)
			{
				if(ballBar.fillAmount > 0)
				{
					ballBar.fillAmount -= .02f;
					ballBar2.fillAmount -= .02f;					
				}
				else
				{
					BallEffectObj.SetActive(false);
					BallEffectObj_2.SetActive(false);
					
					ballEffect.SetActive(false);
					
					ballBar.fillAmount = 1;
					ballBar2.fillAmount = 1;

					isBall =false;
				}
			}


			if(healthCounter == 1)
			{
				right.SetActive(false);
			}
			
			else if(healthCounter == 2)
			{
				right.SetActive(false);
				center.SetActive(false);
			}
			
			else if(healthCounter == 3)
			{
				right.SetActive(false);
				center.SetActive(false);
				left.SetActive(false);				
				
				// Game over is flagged two seconds after the third hit, which gives the hit
				// animation time to play.
				Invoke("late",2.0f);
			}
			
			// Boost ends when the bar drains or when effectOff fires five seconds after pickup,
			// whichever comes first. Both paths restore speed 14.
			if(isBoost)
			{
				if(BoostBar.fillAmount > 0)
				{
					BoostBar.fillAmount -= .02f;		
					BoostBar2.fillAmount -= .02f;				
				}
				else
				{
					BoostBar.fillAmount = 1;
					BoostBar2.fillAmount = 1;

					BoostEffectObj.SetActive(false);	
					BoostEffectObj_2.SetActive(false);	
					
					speed = 14;
					player.GetComponent<hoMove>().ChangeSpeed(speed);
					boostEffect.SetActive(false);
					isBoost =false;
				}
			}
		}
	}

	
	void late()
	{
		SimpleGUI.isGameOver = true;
	}
	
	void colliderOff()
	{
		doOnce = true;		
	}
	
	void animOff()
	{
		
		player.GetComponent<hoMove>().Resume();
		
		tempObj.SetActive(false);
		
	}

	void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "ball") 
		{ 
			if (PlayerPrefs.GetString ("SoundOn") == "True") 
			{
				audio.PlayOneShot (ballpickupSound);		
			}
		}
	}
	/// <summary>
	/// Each tag is tested in its own if, so the checks do not depend on each other's order.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "Bomb")
		{
			bombBtn.SetActive(true);

			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot(magnetSound);
			}
		}

		if (other.gameObject.tag == "hurdle") 
		{
			// The hurdle disappears whether the hit counts, is absorbed by the shield or falls
			// inside the doOnce window.
			other.gameObject.SetActive(false); 

			if(!isShield)
			{
				if(doOnce)
				{							
					healthCounter++;
					anim.Play("GetHit");

					if(PlayerPrefs.GetString("SoundOn") == "True")
					{
						audio.PlayOneShot (hitSound);
					}

					camShakeScript.enabled =true;
					camShakeScript.shakeAmount =.35f;
					camShakeScript.shakeDuration =.25f;

					Invoke("colliderOff",1.5f);
					
					doOnce =false;
				}
			}
			
			else
			{
				// An active shield absorbs a single hit and then ends at once.
				shieldEffect.SetActive(false);

				camShakeScript.enabled =true;
				camShakeScript.shakeAmount =.35f;
				camShakeScript.shakeDuration =.25f;

				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
					audio.PlayOneShot (hitSound);
				}
				
				isShield = false;
				
				
			}
			
		}
		if (other.gameObject.tag == "boost") 
		{
			isBoost = true;
			other.gameObject.SetActive(false);
			boostEffect.SetActive(true); 

			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot (BoostSound);
			}
			
			speed = 18;
			player.GetComponent<hoMove>().ChangeSpeed(speed);

			Invoke("effectOff",5.0f);
		}
		
		if (other.gameObject.tag == "bucket") 
		{
			other.gameObject.SetActive(false); 
			splashEffect.SetActive(true);


			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot (bucketSound);
			}

			drops.SetActive(true);

			// The IsInvoking check keeps the first drops timer. With buckets at 0 s and 3 s, the
			// drops still turn off at 5 s.
			Invoke("bucketOff",1.0f);

			if(!IsInvoking("dropsOff"))
			{
				Invoke("dropsOff",5.0f);
			}
		}
		
		if(other.gameObject.tag == "water")
		{
			// Touching water flags the level as cleared after 2.25 seconds.
			Invoke("delay",2.25f);
		}
		if (other.gameObject.tag == "star") 
		{		
			// A Multi pickup doubles star value to 2 while doubleCoin is set. The new total is
			// saved right away.
			if (doubleCoin == true) {
				Counter += 2;
			} else {
				Counter++;
			}
			
			PlayerPrefs.SetInt ("TotalCoins", Counter);
			PlayerPrefs.Save ();
			
			coinEffect.SetActive (true);
			
			Invoke ("coinEffectOff", 0.5f);

			other.gameObject.SetActive(false);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True") {

				audio.PlayOneShot (coinSound, 0.15f);
			}
		}

		if (other.gameObject.tag == "Multi") { 		

			doubleCoin = true;

			// A second Multi within 3 seconds drops the earlier reset, so doubling lasts 3 seconds
			// from the latest one.
			CancelInvoke ("resetBool");
			Invoke ("resetBool", 3f);
			
			// No coins are added here. Only the current total is saved.
			PlayerPrefs.SetInt ("TotalCoins", Counter);
			PlayerPrefs.Save ();
			
			coinEffect.SetActive (true);
			
			
			Invoke ("coinEffectOff", 1.0f);
			
			other.gameObject.SetActive (false);
			
			if (PlayerPrefs.GetString ("SoundOn") == "True") {
				
				audio.PlayOneShot (coinSound, 0.15f);
			}
		}

		if(other.gameObject.tag == "Magnet")
		{
			isMagnet =true;

			other.gameObject.SetActive(false);

			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot (magnetSound);
			}
		}

		if(other.gameObject.tag == "shield")
		{
			print (other.gameObject.tag);
			isShield = true;
			
			shieldEffect.SetActive(true);
			
			other.gameObject.SetActive(false);

			if(PlayerPrefs.GetString("SoundOn") == "True")
			{
				audio.PlayOneShot (shieldSound);
			}
			
			// Cancelling first restarts the five-second shield timer from the latest pickup.
			CancelInvoke("shieldOff");
			Invoke("shieldOff",5.0f);
		}

		if(other.gameObject.tag == "Balloon")
		{
				if(PlayerPrefs.GetString("SoundOn") == "True")
				{
					audio.PlayOneShot (ballpickupSound);
				}

				// Only the mesh is hidden. The object and its collider stay active.
				other.gameObject.GetComponent<MeshRenderer>().enabled =false;
		}
	}

	public void do_blast()
	{
		print ("blast");
	}

	void resetBool()
	{
		doubleCoin = false;
	}
	
	void shieldOff()
	{
		isShield = false;
		shieldEffect.SetActive(false);
	}

	void slowDowndOff()
	{
		isShield = false;
		speed = 10;
		player.GetComponent<hoMove>().ChangeSpeed(speed);
	}

	void dropsOn()
	{
		drops.SetActive(true);
	}

	void dropsOff()
	{
		drops.SetActive(false);
	}

	void ballOff()
	{
		ballBar.fillAmount = 1;
		ballBar2.fillAmount = 1;

		ballEffect.SetActive(false);
		isBall =false;
		
	}
	
	void delay()
	{
		SimpleGUI.isLevelclear = true;
	}
	
	void bucketOff()
	{
		splashEffect.SetActive(false);
	}
	
	/// <summary>
	/// Called five seconds after a boost pickup. It resets the boost bars and drops speed back from
	/// 18 to 14.
	/// </summary>
	void effectOff()
	{
		BoostBar.fillAmount = 1;	
		BoostBar2.fillAmount = 1;	
		isBoost = false;
		boostEffect.SetActive(false);

		speed = 14;
		player.GetComponent<hoMove>().ChangeSpeed(speed);
	}

	void  coinEffectOff()
	{
		coinEffect.SetActive(false);
	}
}
