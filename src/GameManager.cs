using UnityEngine;

/// <summary>
/// Holds the game's state across scenes; _obj is set when the first one wakes.
/// </summary>
public class GameManager : MonoBehaviour {

	public static GameManager _obj;
	public string CURRENT_SCREEN;
	public string SELECTED_TEAM;
	public int WICKETS_SELECTED;
	public bool b_isGamePaused;
	public Vector3 SCREEN_SIZE;
	public int gamePlayCount;
	public int BALLS_FACED;
	public int BALL_NUMBER;
	public int GAME_SCORE;
	public int TOTAL_GAME_SCORE;

	void Awake () {
		_obj = this;
		DontDestroyOnLoad(gameObject);
		TOTAL_GAME_SCORE = PlayerPrefs.GetInt("TOTAL_GAME_SCORE");
	}

	// Runs over all games: PlayerController calls it from 10,000 runs on.
	public void ACH_TotalScore()
	{
		ThirdParties.i.UnlockAchievement("ACH_10000_RUNS");
	}

	// Runs of one game: a half-century and a century.
	public void ACH_GameScore()
	{
		if(GAME_SCORE >= 50)
		{
			ThirdParties.i.UnlockAchievement("ACH_HALF_CENTURY");
		}
		if(GAME_SCORE >= 100)
		{
			ThirdParties.i.UnlockAchievement("ACH_CENTURY");
		}
	}
}
