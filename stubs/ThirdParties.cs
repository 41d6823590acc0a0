// Stand-in for the ad (banner, interstitial), analytics (Flurry, Google Analytics), Play Games
// (leaderboards, achievements) and Android toast services, the network check and the values
// the services set remotely. Each call prints what it did; the best score sent to each
// leaderboard and the unlocked achievements are kept for the calls that list them.
using System.Collections.Generic;
using UnityEngine;

public class MoreGame
{
	public string game_link;
}

public class ThirdParties : MonoBehaviour
{
	public static ThirdParties i;
	public int isBannerActiveOutgame = 1, isBannerActiveIngame = 1, interstitialFrequency = 1;
	public List<MoreGame> moreGamesList = new List<MoreGame>();
	public bool b_isInternetOn = true;
	Dictionary<string, int> bestScores = new Dictionary<string, int>();
	List<string> achievements = new List<string>();

	void Awake()
	{
		i = this;
		DontDestroyOnLoad(gameObject);
	}

	public bool IsInternetAvailable() { return b_isInternetOn; }

	public void ShowBanner() { Debug.Log("Ads: banner shown"); }

	public void HideBanner() { Debug.Log("Ads: banner hidden"); }

	public void RequestInterstitial() { Debug.Log("Ads: interstitial requested"); }

	public void FlurryEvents(string eventName) { Debug.Log("Flurry: " + eventName); }

	public void GA_LogScreen(string screenName) { Debug.Log("Analytics: " + screenName); }

	public void ShowToastMessage(string message) { Debug.Log("Toast: " + message); }

	public void ReportScoreFunc(int score, string leaderboardId)
	{
		int best;
		if (!bestScores.TryGetValue(leaderboardId, out best) || score > best) bestScores[leaderboardId] = score;
		Debug.Log("Play Games: score " + score + " sent to " + leaderboardId);
	}

	public void LoadLeaderBoard()
	{
		Debug.Log("Play Games: leaderboards");
		foreach (KeyValuePair<string, int> board in bestScores) Debug.Log("  " + board.Key + " : " + board.Value);
	}

	public void UnlockAchievement(string achievementId)
	{
		if (achievements.Contains(achievementId)) return;
		achievements.Add(achievementId);
		Debug.Log("Play Games: achievement unlocked " + achievementId);
	}

	public void LoadAchievements()
	{
		Debug.Log("Play Games: achievements");
		foreach (string achievement in achievements) Debug.Log("  " + achievement);
	}
}
