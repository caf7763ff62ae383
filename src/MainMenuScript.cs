using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Main menu: the main panel with play, shop and the music and sound settings, and the level
/// select. Level n is open when it is 1 or when level n - 1 has been cleared.
/// </summary>
public class MainMenuScript : MonoBehaviour 
{
	// Set by the scene that loads the menu; isLevelSelect opens it on the level select.
	public static bool isMainMenu;
	public static bool isLevelSelect;

	public GameObject mainPanel;
	public GameObject levelSelectPanel;

	/// <summary>
	/// The lock shown on each level button while that level is closed, level 1 first.
	/// </summary>
	public GameObject[] locks;

	void Start () 
	{
		for (int i = 1; i <= locks.Length; i++) 
		{
			locks [i - 1].SetActive (!isOpen (i));
		}

		if (isLevelSelect) 
		{
			play_Func ();
		}
		else
		{
			back_Func ();
		}
	}

	/// <summary>
	/// SimpleGUI.setPref marks level n - 1 cleared as "LevelaClear" for level 1, "LevelbClear" for
	/// level 2, and so on.
	/// </summary>
	bool isOpen(int level)
	{
		return level == 1 || PlayerPrefs.GetString ("Level" + (char)('a' + level - 2) + "Clear") == "True";
	}

	public void play_Func()
	{
		mainPanel.SetActive (false);
		levelSelectPanel.SetActive (true);
	}

	public void back_Func()
	{
		levelSelectPanel.SetActive (false);
		mainPanel.SetActive (true);
	}

	public void shop_Func()
	{
		SceneManager.LoadScene ("Shop");
	}

	// Every script reads the exact strings "True" and "False".
	public void music_Func(bool isOn)
	{
		PlayerPrefs.SetString ("MusicOn", isOn.ToString ());
		PlayerPrefs.Save ();
	}

	public void sound_Func(bool isOn)
	{
		PlayerPrefs.SetString ("SoundOn", isOn.ToString ());
		PlayerPrefs.Save ();
	}

	public void musicVolume_Func(float value)
	{
		PlayerPrefs.SetFloat ("musicVal", value);
		PlayerPrefs.Save ();
	}

	public void soundVolume_Func(float value)
	{
		PlayerPrefs.SetFloat ("soundVal", value);
		PlayerPrefs.Save ();
	}

	/// <summary>
	/// Starts an open level; a closed one does nothing.
	/// </summary>
	public void level_Func(int level)
	{
		if (isOpen (level)) 
		{
			PlayerPrefs.SetInt ("EnvNumber", level);
			PlayerPrefs.Save ();
			SceneManager.LoadScene ("GamePlay");
		}
	}
}
