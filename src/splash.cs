/*
 * Runs the splash screen. It requests a banner and an interstitial at start, turns on the
 * background after 2 seconds, and after 5 seconds loads mainMenu asynchronously while a bar and a
 * cart follow the load progress.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class splash : MonoBehaviour 
{

	public Image loadingBar;
	AsyncOperation async;

	public GameObject Bg;

	public RectTransform cart;

	float startingPoint;
	// Use this for initialization
	void Start () 
	{
		Time.timeScale = 1;

		startingPoint = cart.localPosition.x;
		Invoke ("BgOn", 2.0f);
		Invoke ("LoadLevel", 5f);
		AdsManager.Instance.showBanner ();
		AdsManager.Instance.ShowInterstitail ();
	}

	void BgOn()
	{
		Bg.SetActive(true);
	}

	// Update is called once per frame
	void Update () 
	{
		if ( async != null ) {
			loadingBar.fillAmount = async.progress;
			// Progress runs from 0 to 1, so the cart moves up to 500 units right of its start. At
			// a progress of 0.5 it sits 250 units along.
			cart.localPosition = new Vector3 (startingPoint + async.progress * 500f, cart.localPosition.y, cart.localPosition.z);
		}


	}

	void LoadLevel()
	{
		// The flags are set before loading so the menu opens in level-select mode.
		MainMenuScript.isMainMenu = false;
		MainMenuScript.isLevelSelect = true;
		StartCoroutine (LoadALevel ("mainMenu"));
	}

	IEnumerator LoadALevel( string levelName ){
		
		async = Application.LoadLevelAsync (levelName);
		yield return async;
	}
}
