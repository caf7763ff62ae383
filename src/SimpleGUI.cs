/*
 * Runs the in-level interface and level setup. Awake reads saved volumes and the saved "EnvNumber"
 * to choose which slide, environment, skybox, lights and level object are active. The static flags
 * IsPause, isGameOver and isLevelclear are shared with other scripts, which read or set them.
 * Update polls those flags every frame to swap panels, mute audio, change Time.timeScale and show
 * ads once per event. On level clear, setPref advances the saved level once, and the button
 * handlers resume, restart or return to the menu. Static fields keep their values across scene
 * loads, so Start resets them for each run.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SimpleGUI : MonoBehaviour 
{
	/// <summary>
	/// Static so other scripts can read and set them without a reference; Start resets all three,
	/// otherwise a game over or clear from the last run would carry into the reloaded scene.
	/// </summary>
	public static bool IsPause = false;
	public static bool isGameOver;
	public static bool isLevelclear;

	public GameObject gmOvrpanel;
	public GameObject LvlClearPanel;
	public GameObject pausePanel;
	public GameObject IdleStatePanel;

	public GameObject _level1;
	public GameObject _level2;
	public GameObject _level3;
	public GameObject _level4;

	public GameObject panelLeft;
	public GameObject lightDay;
	public GameObject lightNight;

	public static bool isQuit;
	public Material sunnySky;
	public Material evensky;
	public Material forestSky;

	public AudioClip btnclickSound;
	public GameObject game_music;
	private AudioSource audio;
	private AudioSource myAudio;
	/// <summary>
	/// Guards setPref so the saved level advances at most once per scene instance; setOnce guards
	/// the call site in Update as well.
	/// </summary>
	private bool once;
	private int levelNumbr;
	private string levelname;

	private bool setOnce=true;

	/// <summary>
	/// Set false when a pause shows ads and re-armed by ResumeFunc, so each pause shows ads only
	/// once however long it lasts.
	/// </summary>
	public static bool callAdOnce;
	/// <summary>
	/// One-shot ad flags for the fail and clear screens, armed in Start; Update runs those blocks
	/// every frame, and only the ad calls are gated.
	/// </summary>
	private bool isLvlclearAd;
	private bool isLvlFailAd;


	private void Awake()
	{
		audio = game_music.GetComponent<AudioSource>();
		// PlayerPrefs.GetFloat returns 0 for a missing key, so with no saved value the music
		// starts silent.
		audio.volume = PlayerPrefs.GetFloat ("musicVal");

		myAudio=GetComponent<AudioSource>();
		myAudio.volume = PlayerPrefs.GetFloat ("soundVal");

		levelname=Application.loadedLevelName;

		PlayerPrefs.SetString ("name",levelname);
		PlayerPrefs.Save ();

		levelNumbr = PlayerPrefs.GetInt ("EnvNumber");


		levelNumbr=PlayerPrefs.GetInt ("EnvNumber");

		// Environment choice: for example EnvNumber 5 gives the tunnel slide, the evening skybox
		// and the night light. A value outside 1–10 matches no branch, and these objects keep
		// their scene state.
		if(levelNumbr==1 || levelNumbr==3 || levelNumbr==6 || levelNumbr==8)
		{
			waterparkEnv.SetActive (true);
			waterparkSlide.SetActive (true);
			forestSlide.SetActive (false);
			tunnelSlide.SetActive (false);
			RenderSettings.skybox = sunnySky;

			lightDay.SetActive(true);
			lightNight.SetActive(false);

		}
		else if(levelNumbr==2 || levelNumbr==4 || levelNumbr==9)
		{
			forestSlide.SetActive (true);
			waterparkEnv.SetActive (false);
			waterparkSlide.SetActive (false);
			tunnelSlide.SetActive(false);
			RenderSettings.skybox = forestSky;
			lightDay.SetActive(true);
			lightNight.SetActive(false);
		}
		else if(levelNumbr==5 || levelNumbr==7 || levelNumbr==10)
		{
			tunnelSlide.SetActive (true);
			waterparkEnv.SetActive (false);
			forestSlide.SetActive (false);
			waterparkSlide.SetActive (false);
			RenderSettings.skybox = evensky;
			lightDay.SetActive(false);
			lightNight.SetActive(true);
		}

		// Level objects follow a separate mapping from the environment above: EnvNumber 5 uses the
		// tunnel environment but _level2.
		if(levelNumbr==1 || levelNumbr==3)
		{
			_level1.SetActive(true);
			_level2.SetActive(false);
			_level3.SetActive(false);
			_level4.SetActive(false);
		}
		else if(levelNumbr==2 || levelNumbr==5)
		{
			_level2.SetActive(true);
			_level1.SetActive(false);
			_level3.SetActive(false);
			_level4.SetActive(false);
		}
		else if(levelNumbr==4 || levelNumbr==6 || levelNumbr==8)
		{
			_level3.SetActive(true);
			_level2.SetActive(false);
			_level1.SetActive(false);
			_level4.SetActive(false);
		}
		else if(levelNumbr==7 || levelNumbr==9 || levelNumbr==10)
		{
			_level4.SetActive(true);
			_level1.SetActive(false);
			_level2.SetActive(false);
			_level3.SetActive(false);
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		setOnce = true;
		isLvlFailAd=isLvlclearAd=true;
		callAdOnce=true;
		AudioListener.volume = 1f;
		// "MusicOn" is compared as a string; a value that is neither "True" nor "False" leads to
		// neither call.
		if(PlayerPrefs.GetString("MusicOn") == "True" )
		{
			audio.Play();
		}
		if(PlayerPrefs.GetString("MusicOn") == "False" )
		{
			audio.Stop();
		}
		once=true;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		IsPause = false;
		isGameOver = false;
		isLevelclear = false;
		// Time.timeScale is global and outlives scene loads, so it is set back to 1 here after a
		// pause or game over lowered it.
		Time.timeScale = 1f;
		IdleStatePanel.SetActive(true);
		gmOvrpanel.SetActive(false);
		LvlClearPanel.SetActive(false);
		faderImg.SetActive (false);
		faderObj.SetActive (false);

		AdsManager.Instance.hideBanner ();
		AdsManager.Instance.hideLargeNativeAd ();
	}

	void panelOff()
	{
		panelLeft.SetActive(false);
	}
	/// <summary>
	/// Runs 2 seconds after hoMove.panelOn is seen; shows the left panel, hides it again 5 seconds
	/// later through panelOff, and switches from player2 and cam to player.
	/// </summary>
	void delay()
	{
		panelLeft.SetActive(true);
		IdleStatePanel.SetActive(true);
		Invoke ("panelOff",5);
		player.SetActive (true);
		player2.SetActive (false);
		cam.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(hoMove.panelOn)
		{
			faderImg.SetActive (true);
			faderObj.SetActive (true);
			Invoke ("delay",2);
			// Clearing the flag consumes the request, so one panelOn schedules a single delay
			// call.
			hoMove.panelOn = false;
		}
		// Escape toggles pause only while the game has started and is neither over nor cleared.
		if (playerControl.isGameStart==true && SimpleGUI.isGameOver == false && SimpleGUI.isLevelclear == false)
		{
			if (Input.GetKeyDown(KeyCode.Escape)) 
			{
				IsPause = !IsPause;
				if(IsPause)
				{
					IdleStatePanel.SetActive(false);
					pausePanel.SetActive(true);
					AudioListener.volume = 0f;
					// The Escape path slows time to 0.001, while pause_Func sets it to 0.
					Time.timeScale = 0.001f;
					if(callAdOnce)
					{
						callAdOnce=false;
						AdsManager.Instance.showBanner();
						AdsManager.Instance.showNativeAds("large");
						AdsManager.Instance.showHeyzapUnityApplovin ();
					}
				}
				else
				{
					ResumeFunc();
				}
			}
		}
		if (IsPause == true)
		{
			// Refreshed every frame while paused, so the level number shown stays current.
			LNum.text = string.Empty + levelNumbr.ToString();
		}
		
		// This block runs every frame while the flag is set; time is frozen and audio muted each
		// frame.
		if (SimpleGUI.isGameOver == true) {
			AudioListener.volume = 0f;
			Time.timeScale = 0f;
			IdleStatePanel.SetActive(false);
			gmOvrpanel.SetActive(true);
			if(isLvlFailAd)
			{
				isLvlFailAd=false;
				AdsManager.Instance.showBanner();
				AdsManager.Instance.showNativeAds("large");
				AdsManager.Instance.showHeyzapUnityApplovin ();
			}
		}
		if (SimpleGUI.isLevelclear == true) 
		{
			// Update repeats this block each frame after a clear, so setOnce limits setPref to a
			// single call.
			if(setOnce==true)
			{
				setPref ();
				setOnce=false;
			}
			// A clear overrides pause and game over so their blocks stop running; timeScale is not
			// changed here.
			SimpleGUI.IsPause=false;
			SimpleGUI.isGameOver=false;
			AudioListener.volume = 0f;
			IdleStatePanel.SetActive(false);
			LvlClearPanel.SetActive(true);
			if(isLvlclearAd)
			{
				isLvlclearAd=false;
				AdsManager.Instance.showBanner();
				AdsManager.Instance.showNativeAds("large");
				AdsManager.Instance.showUnityApplovinAdmob ();
			}
		}
	}
	
	/// <summary>
	/// Resets timeScale before reloading because the new scene would otherwise inherit a paused or
	/// slowed clock.
	/// </summary>
	void AutoReload()
	{
		
		Time.timeScale = 1f;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	
	/// <summary>
	/// Pause from a button: same steps as the Escape path, with time fully stopped.
	/// </summary>
	public void pause_Func()
	{
		IsPause = true;
		IdleStatePanel.SetActive(false);
		pausePanel.SetActive(true);
		AudioListener.volume = 0f;
		Time.timeScale = 0f;
		if(callAdOnce)
		{
			callAdOnce=false;
			AdsManager.Instance.showBanner();
			AdsManager.Instance.showNativeAds("large");
			AdsManager.Instance.showHeyzapUnityApplovin ();
		}
	}
	/// <summary>
	/// Reloads the "GamePlay" scene by name; the click sound plays first when "SoundOn" is "True".
	/// </summary>
	public void Restart_Func()
	{
		
		if( PlayerPrefs.GetString("SoundOn") == "True" )
		{
			AudioListener.volume = 1f;
			myAudio.PlayOneShot(btnclickSound);
		}

		Application.LoadLevel("GamePlay");
		
	}
	public void MenuFunc()
	{
		if( PlayerPrefs.GetString("SoundOn") == "True" )
		{
			AudioListener.volume = 1f;
			myAudio.PlayOneShot(btnclickSound);
		}
		
		// Tells the main menu script to open on level selection.
		MainMenuScript.isLevelSelect=true;
		
		Application.LoadLevel("MainMenu");
		AdsManager.Instance.hideLargeNativeAd ();
	}
	public void ResumeFunc()
	{
		// Re-arms the pause ads so the next pause shows them again.
		callAdOnce = true;
		IsPause = false;
		IdleStatePanel.SetActive(true);
		pausePanel.SetActive(false);
		Time.timeScale = 1f;
		AudioListener.volume = 1f;
		if( PlayerPrefs.GetString("SoundOn") == "True" )
		{
			myAudio.PlayOneShot(btnclickSound);
		}
		AdsManager.Instance.hideBanner ();
		AdsManager.Instance.hideLargeNativeAd ();
	}

	/// <summary>
	/// Reads "EnvNumber", stores the next value and sets that level's clear flag to "True"; for
	/// example 3 becomes 4 and "LevelcClear" is set. At 10 the number is not advanced and the
	/// "mainMenu" scene loads instead.
	/// </summary>
	public void setPref()
	{
		if (PlayerPrefs.GetInt ("EnvNumber") == 1 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 2);
			PlayerPrefs.SetString ("LevelaClear", "True");
			PlayerPrefs.Save ();
			once=false;
		} 
		else if(PlayerPrefs.GetInt ("EnvNumber") == 2 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 3);
			PlayerPrefs.SetString ("LevelbClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 3 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 4);
			PlayerPrefs.SetString ("LevelcClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 4 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 5);
			PlayerPrefs.SetString ("LeveldClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 5 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 6);
			PlayerPrefs.SetString ("LeveleClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 6 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 7);
			PlayerPrefs.SetString ("LevelfClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 7 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 8);
			PlayerPrefs.SetString ("LevelgClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 8 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 9);
			PlayerPrefs.SetString ("LevelhClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 9 && once)
		{
			PlayerPrefs.SetInt ("EnvNumber", 10);
			PlayerPrefs.SetString ("LeveliClear", "True");
			PlayerPrefs.Save ();
			once=false;
		}
		else if(PlayerPrefs.GetInt ("EnvNumber") == 10 && once)
		{
			PlayerPrefs.SetString ("LevelJClear", "True");
			PlayerPrefs.Save ();
			SceneManager.LoadScene ("mainMenu");
			once=false;
		}
	}

	/// <summary>
	/// Returns to the menu's level selection rather than loading a level directly; setPref has
	/// already saved the next EnvNumber.
	/// </summary>
	public void loadNextLevel()
	{
		MainMenuScript.isMainMenu=false;
		MainMenuScript.isLevelSelect=true;
		SceneManager.LoadScene("mainMenu");
	}

	/// <summary>
	/// LNum shows the level number while paused.
	/// </summary>
	public Text LNum;
	public Text Level_No_Left;
	public Text Level_No_Right;
	public GameObject faderImg;
	public GameObject faderObj;

	public GameObject player;
	public GameObject player2;
	public GameObject cam;

	/// <summary>
	/// Toggled by Awake according to the saved EnvNumber.
	/// </summary>
	public GameObject waterparkSlide;
	public GameObject forestSlide;
	public GameObject tunnelSlide;
	public GameObject waterparkEnv;
}
