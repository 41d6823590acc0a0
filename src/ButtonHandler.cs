/*
 * Handles the game's UI buttons: it loads scenes, controls sound and pause, and calls the
 * ThirdParties singleton for banners, analytics, leaderboards, achievements and sharing. Start
 * stores the instance in _obj, passes soundContainer to the sound manager, and sets music and
 * banner by scene name. Two flags stop repeated taps from loading scenes twice. Online-only
 * actions check connectivity first and show a toast when offline.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ButtonHandler : MonoBehaviour {

	/// <summary>
	/// Assigned in Start, so it is null until the first Start runs and then refers to the most
	/// recent instance.
	/// </summary>
	public static ButtonHandler _obj;
	public RectTransform _rect;
	/// <summary>
	/// b_IsTeamSelected is set by SetActive_MatchSelection and cleared by Deactive_MatchSelection.
	/// Nothing in this class clears b_isWicketsSelected, so PlayGame acts once per instance.
	/// </summary>
	bool b_IsTeamSelected, b_isWicketsSelected;
	public GameObject SelectTeamText, SelectMatchText;
	string TeamSelected;
	GameObject TeamContainer;
	public GameObject moreGames;
	public bool b_isMoreGamesOn;
	string img_path;

	public GameObject soundContainer;

	void Start () {
		_obj = this;

		if(soundContainer)
		{
			SoundManagaer._obj.soundHandler = soundContainer;	
		}

		if(Application.loadedLevelName == "IntroScene")
		{
			SoundManagaer._obj.toggleSoundButton();
			SoundManagaer._obj.StopGameOverMusic();
			SoundManagaer._obj.PlayIntroMusic();
			// A value of 1 shows the banner; any other value hides it.
			if(ThirdParties.i.isBannerActiveOutgame ==1)
			{
			ThirdParties.i.ShowBanner();
			}else
			{
				ThirdParties.i.HideBanner();
			}
		}

		if(Application.loadedLevelName == "MatchSelection")
		{
			SoundManagaer._obj.toggleSoundButton();
		}
	}

	public void ResetGame()
	{
		// Time.timeScale and AudioListener.pause are global and survive a scene load, so they are
		// restored before reloading.
		Time.timeScale =1;
		SoundManagaer._obj.StopAllSounds();
		AudioListener.pause =false;
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void SoundOnOff()
	{
		SoundManagaer._obj.soundOnOff();
	}

	//Play Game
	public void PlayBtn()
	{
		TeamSelected = "IND";
		if(!b_IsTeamSelected)
		{
			GameManager._obj.CURRENT_SCREEN = "MatchSelection";	
			Application.LoadLevel("MatchSelection");
		
		}
	}

	void EnableSelectTeamTex()
	{
		SelectTeamText.SetActive(true);
	}

	void EnableSelectMatchText()
	{
		SelectMatchText.SetActive(true);
	}


	public void SelectTeam(string team)
	{
		TeamSelected = team;
		
		if(!b_IsTeamSelected)
		{
			GameManager._obj.CURRENT_SCREEN = "MatchSelection";
			SetActive_MatchSelection();
		}
	}

	public void SetActive_TeamSelection()
	{
		GameManager._obj.CURRENT_SCREEN = "Start";
		GameObject Obj = GameObject.Find("GameLogo"); 
		// The logo is reset to (-714, 24) so each forward tween starts from the same point.
		Obj.transform.GetComponent<RectTransform>().localPosition = new Vector3(-714.0f,24.0f,0);
		Obj.GetComponent<TweenX>().ForwardTweenX();
	}

	public void Deactive_TeamSelection()
	{
		SelectTeamText.SetActive(false);
	}

	public void SetActive_MatchSelection()
	{
		// Invoke calls these methods by their string names, so renaming them silently stops the
		// calls. The team prompt hides at 0.4 s, before the match prompt appears at 0.5 s.
		Invoke("Deactive_TeamSelection",0.4f);
		Invoke("EnableSelectMatchText",0.5f);
		b_IsTeamSelected = true;
		GameObject Obj = GameObject.Find("GameLogo"); 
		Obj.GetComponent<TweenX>().ReverseTweenX();

		GameManager._obj.SELECTED_TEAM = "IND";
	}

	public void Deactive_MatchSelection()
	{
		b_IsTeamSelected = false;
		Invoke("SetActive_TeamSelection",0.5f);
		Invoke("EnableSelectTeamTex",0.5f);
		SelectMatchText.SetActive(false);
	}

	//Level Selection
	public void PlayGame(int wickets)
	{
		if(!b_isWicketsSelected)
		{
			GameManager._obj.SELECTED_TEAM = "IND";
			if(wickets ==5)
			{
				ThirdParties.i.FlurryEvents("Bheem Cricket with 5 Wickets");
				ThirdParties.i.GA_LogScreen("Bheem Cricket with 5 Wickets");
			}
			SoundManagaer._obj.StopGameOverMusic();
			SoundManagaer._obj.StopIntroMusic();
			b_isWicketsSelected=true;
			GameManager._obj.WICKETS_SELECTED = wickets;
			// The scene name is SELECTED_TEAM, which is "IND" here, so a scene with that name must
			// exist.
			Application.LoadLevel(GameManager._obj.SELECTED_TEAM);
		}
		
	}

	public void Replay()
	{
		SoundManagaer._obj.StopGameOverMusic();
		ThirdParties.i.FlurryEvents("Bheem Cricket Replay with team");
		ThirdParties.i.GA_LogScreen("Bheem Cricket Replay with team");

		// Relies on SELECTED_TEAM having been set earlier by PlayGame or SetActive_MatchSelection.
		Application.LoadLevel(GameManager._obj.SELECTED_TEAM);
	}

	public void PauseGame()
	{
		Time.timeScale = 0;
		PlayerController._obj.PauseGame();
	}

	public void ResumeGame()
	{
		Time.timeScale = 1;
		// This clears GameManager's paused flag, which PauseGame in this class does not set.
		GameManager._obj.b_isGamePaused = false;
		PlayerController._obj.ResumeGame();
	}

	public void MoreGames()
	{
	}

	public void MainMenu()
	{
		SoundManagaer._obj.StopAllSounds();
		GameManager._obj.b_isGamePaused = false;
		AudioListener.pause = false;
		Time.timeScale = 1;
		Application.LoadLevel("IntroScene");
	}

	public void ShowLeaderboard()
	{
		if(ThirdParties.i.IsInternetAvailable())
		{
			ThirdParties.i.LoadLeaderBoard();
	
		}
		else
		{
			ThirdParties.i.ShowToastMessage("Check Your Internet Connection!");
		}
	}

	public void ShowAchievements()
	{
		
		if(ThirdParties.i.IsInternetAvailable())
		{
			ThirdParties.i.LoadAchievements();
		}
		else 
		{
			ThirdParties.i.ShowToastMessage("Check Your Internet Connection!");
		}

	}

	public void Help()
	{
		Application.LoadLevel("HelpScene");
	}

	public void RateMyApp()
	{
		if(ThirdParties.i.IsInternetAvailable())
		{
			ThirdParties.i.FlurryEvents("Bheem Cricket Rate This App");
			ThirdParties.i.GA_LogScreen("Bheem Cricket Rate This App");
			Application.OpenURL("market://details?id=com.example.bheemcricket");
		}
		else
		{
			ThirdParties.i.ShowToastMessage("Check Your Internet Connection!");
		}
	}

	public void ShowMoreGames()
	{	
		if(ThirdParties.i.IsInternetAvailable())
		{
			if(moreGames)
			{
				b_isMoreGamesOn = true;
				moreGames.GetComponent<TweenY>().PlayForward();
			}
		}
		else
		{
			ThirdParties.i.ShowToastMessage("Check Your Internet Connection!");
		}
	}

	public void MoreGamesButtonClick(GameObject obj)
	{
		// The button's name must be a 1-based number: "2" reads moreGamesList[1]. A non-numeric
		// name makes int.Parse throw.
		int index = int.Parse(obj.name);
		string link = ThirdParties.i.moreGamesList[index-1].game_link;
		ThirdParties.i.FlurryEvents("Bheem Cricket More Games");
		ThirdParties.i.GA_LogScreen("Bheem Cricket More Games");
		Application.OpenURL(link);
	}

	public void HideScrollView()
	{
		if(moreGames)
		{
		b_isMoreGamesOn = false;	
		moreGames.GetComponent<TweenY>().ReverseTweenY();
		}
	}


	IEnumerator saveScreenshotToSDCard(System.Action<string> completionHandler)
	{
		// Waits until the frame has finished rendering so ReadPixels captures a complete screen.
		yield return new WaitForEndOfFrame ();
		Texture2D tex = new Texture2D (Screen.width, Screen.height, TextureFormat.RGB24, false);
		tex.ReadPixels (new Rect (0, 0, Screen.width, Screen.height), 0, 0, false);
		byte[] bytes = tex.EncodeToPNG ();
		// Only the encoded PNG bytes are needed after this, so the texture is freed at once.
		Object.Destroy (tex);	
		
		// The same file name is used every time, so each capture overwrites the last one.
		img_path = Path.Combine(Application.persistentDataPath,"myImage.png");
		File.WriteAllBytes(img_path,bytes);
		
		completionHandler(img_path);		
	}

	public void AllShare()
	{
		if(ThirdParties.i.IsInternetAvailable())
		{
			ThirdParties.i.FlurryEvents("Bheem Cricket Social Share");
			ThirdParties.i.GA_LogScreen("Bheem Cricket Social Share");
			// Sharing starts in the completion callback, so the image file already exists when the
			// share intent opens.
			StartCoroutine(saveScreenshotToSDCard((string path) => 
				{EtceteraAndroid.shareWithNativeShareIntent("I love this Bheem game. Install and play:\nhttps://play.google.com/store/apps/details?id=com.example.bheemcricket", "Bheem Cricket", "Sharing Bheem Cricket...", path);}));
		}
		else
		{
			ThirdParties.i.ShowToastMessage("Check Your Internet Connection!");
		}
	}
}
