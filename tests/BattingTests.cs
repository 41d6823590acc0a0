/*
 * Drives the batting scene through typed commands and checks what the game shows, scores and logs.
 * Each test first calls StartMatch, and most then tap once to start bowling. Swing waits for a
 * fresh ball, sets its number and x, then taps, so the stroke lands in a chosen zone. Catch builds
 * on Swing by moving the monkey onto the struck ball, while MonkeyAway keeps the monkey clear so
 * that a hit is scored. Digits reads the score back off the scoreboard, and Player and Faced read
 * singletons that exist only once a match scene is loaded.
 */
using UnityEngine;
using Xunit;

public class BattingTests : Game
{
	static PlayerController Player { get { return PlayerController._obj; } }

	static int Faced { get { return GameManager._obj.BALLS_FACED; } }

	/// <summary>
	/// Goes from the intro, through team selection, into a match, passing the wicket count as text
	/// in the PlayGame command.
	/// </summary>
	void StartMatch(int wickets)
	{
		Type("PlayBtn", "SelectTeam IND", "PlayGame " + wickets);
	}

	// Keeps the monkey out of the struck ball's way.
	static void MonkeyAway()
	{
		Player.Monkey.transform.position = new Vector3(-20, 0, 0);
	}

	// Waits for the next ball, makes it ball number n at x, and taps.
	void Swing(int number, float x)
	{
		// last is the ball already on screen, so the loop waits, for up to 600 frames, for a
		// different clone.
		GameObject last = Find("Ball(Clone)"), ball = null;
		for (int frame = 0; frame < 600 && (!ball || ball == last); frame++)
		{
			Engine.Frame();
			ball = Find("Ball(Clone)");
		}
		// Ball number and x together choose the stroke: in the cases below, ball 1 at 0.6 scores
		// 6, while ball 2 needs 1.25 to score 6.
		Player.Ball_Number = number;
		ball.transform.position = new Vector3(x, -3, 0);
		Type("tap");
	}

	// A Six that the monkey meets as soon as it is struck.
	void Catch()
	{
		Swing(1, 0.6f);
		// Waits up to 120 frames for the struck ball, then puts the monkey on it so that the next
		// frame records the catch.
		for (int frame = 0; frame < 120 && !Find("BallHit(Clone)"); frame++) Engine.Frame();
		Player.Monkey.transform.position = Find("BallHit(Clone)").transform.position;
		Engine.Frame();
	}

	/// <summary>
	/// Scans six digit places; each active place adds the index of its active child, so a score of
	/// 142 reads "142" and inactive places add nothing.
	/// </summary>
	static string Digits()
	{
		string shown = "";
		for (int place = 0; place < 6; place++)
		{
			Transform digits = Player.ScoreBoard.transform.GetChild(place);
			for (int n = 0; n < 10 && digits.gameObject.activeSelf; n++)
				if (digits.GetChild(n).gameObject.activeSelf) shown += n;
		}
		return shown;
	}

	[Fact]
	public void FirstTapStartsBowlingEveryThreeAndAHalfSeconds()
	{
		StartMatch(1);
		Type("wait 1");
		Assert.Equal(-1f, Find("TapToPlay").transform.localPosition.y);
		Assert.False(SoundManagaer._obj.crowdSound.isPlaying);

		Type("tap", "wait 0.5");
		Assert.Equal(-8f, Find("TapToPlay").transform.localPosition.y);
		Assert.True(SoundManagaer._obj.crowdSound.isPlaying);
		// Times count from the tap: at 1.9 s no ball has been bowled, at 2.0 s the first is out,
		// and 3.5 s later the second.
		Type("wait 1.4");
		Assert.Equal(0, Faced);
		Type("wait 0.1");
		Assert.Equal(1, Faced);
		Assert.True(Active("Ball(Clone)"));
		Type("wait 3.5");
		Assert.Equal(2, Faced);
	}

	[Fact]
	public void StrokeInTheWindowScoresTheZoneItReaches()
	{
		StartMatch(1);
		Type("tap");
		MonkeyAway();
		Swing(1, 0.6f);
		// The six is scored within 1.8 s, and its text gives way to the slide banner within 2 s
		// more.
		Type("wait 1.8");
		Assert.Contains("Score : 6", Scenes.State());
		Assert.Equal("6", Digits());
		Assert.True(Active("SIX_TXT"));
		Assert.False(Active("SlideBanner"));
		Type("wait 2");
		Assert.False(Active("SIX_TXT"));
		Assert.True(Active("SlideBanner"));
		Assert.True(Active("ScoreBoard"));
	}

	[Fact]
	public void StrokeChosenByTheBallsXInItsOwnWindows()
	{
		PlayerPrefs.SetInt("wickets_1", 1000);
		StartMatch(1);
		Type("tap");
		MonkeyAway();
		// Each case is ball number, x and expected runs; the same x scores differently by ball, so
		// 1.25 gives 0 on ball 1 but 6 on ball 2, and -1.5 gives 0 on ball 1 but 2 on ball 4.
		var cases = new[] {
			(1, 0.6f, 6), (1, 0f, 4), (1, -0.5f, 2), (1, -1.5f, 0), (1, 1.25f, 0),
			(2, 1.25f, 6), (2, 0.3f, 4), (3, 0f, 2), (4, -1.5f, 2), (5, 0.2f, 4) };
		foreach (var (number, x, runs) in cases)
		{
			// Runs are taken as the change in GAME_SCORE, because the score keeps adding up across
			// cases.
			int before = GameManager._obj.GAME_SCORE;
			Swing(number, x);
			Type("wait 2");
			// Comparing tuples puts the failing case's number and x into the assertion message.
			Assert.Equal((number, x, runs), (number, x, GameManager._obj.GAME_SCORE - before));
		}
	}

	[Fact]
	public void ScoreboardShowsEachDigit()
	{
		StartMatch(1);
		// UpdateScore adds to the score: 7, then 35, gives 42, and 100 more gives 142, while the
		// board's x shifts from -0.658 to -0.927 as the third digit appears.
		Player.UpdateScore(7, 0);
		Assert.Equal("7", Digits());
		Player.UpdateScore(35, 0);
		Assert.Equal("42", Digits());
		Assert.Equal(-0.658f, Player.ScoreBoard.transform.localPosition.x);
		Player.UpdateScore(100, 0);
		Assert.Equal("142", Digits());
		Assert.Equal(-0.927f, Player.ScoreBoard.transform.localPosition.x);
	}

	[Fact]
	public void TapOutsideTheWindowMisses()
	{
		StartMatch(1);
		Type("tap");
		// Nonzero counts show that a miss resets both to zero.
		Player.SIX_COUNT = 2;
		Player.FOUR_COUNT = 1;
		// x of 3 is beyond any x used above, so the bat swings (hitBall) but no runs are scored.
		Swing(1, 3f);
		Type("wait 0.1");
		Assert.True(Player.GetComponent<Animator>().GetBool("hitBall"));
		Assert.Equal(0, Player.SIX_COUNT);
		Assert.Equal(0, Player.FOUR_COUNT);
		Type("wait 3");
		Assert.Contains("Score : 0", Scenes.State());
	}

	[Fact]
	public void MonkeyCatchesAndThrowsBack()
	{
		// Three wickets leave two after the catch, so play continues and the return throw can be
		// checked.
		StartMatch(3);
		Type("tap");
		Catch();
		Animator monkey = Player.Monkey.GetComponent<Animator>();
		Assert.False(Active("BallHit(Clone)"));
		Assert.Contains("wickets left : 2", Scenes.State());
		Assert.True(monkey.GetBool("catch"));
		Assert.True(Player.b_isCaught);

		// Within 1.1 s the monkey throws a MonkeyBall back, returns to its normal animation and
		// clears the caught flag.
		Type("wait 1.1");
		Assert.True(Active("MonkeyBall(Clone)"));
		Assert.True(monkey.GetBool("normal"));
		Assert.False(monkey.GetBool("catch"));
		Assert.False(Player.b_isCaught);
	}

	[Fact]
	public void LastWicketEndsTheGame()
	{
		StartMatch(1);
		Type("tap");
		Catch();
		// With one wicket the catch ends the match: still IND at 1.9 s, GameOverScene by 2.1 s,
		// with only the caught ball counted.
		Type("wait 1.9");
		Assert.Equal("IND", Scene);
		Type("wait 0.2");
		Assert.Equal("GameOverScene", Scene);
		Assert.Equal(1, Faced);
		Assert.False(SoundManagaer._obj.crowdSound.isPlaying);
	}

	[Fact]
	public void BestScoreShowsThePopUpOnceAndIsKept()
	{
		StartMatch(1);
		Type("tap");
		MonkeyAway();
		Swing(1, 0.6f);
		Type("wait 1.8");
		// Six beats the fresh prefs' best of 0, so the pop-up rises and the score goes to the
		// one-wicket leaderboard.
		Assert.Contains("Best : 6", Scenes.State());
		Assert.True(Player.HighScore_popup.GetComponent<Animator>().GetBool("high"));
		Assert.Contains("Play Games: score 6 sent to LEADERBOARD_ID_1_WICKET", Log);
		Type("wait 2.1");
		Assert.True(Player.HighScore_popup.GetComponent<Animator>().GetBool("normal"));
		Assert.Equal(1, Faced);
		Type("wait 0.7");
		Assert.Equal(2, Faced);

		// A second six lifts the best to 12 and is still reported, but it does not raise the
		// pop-up again.
		Swing(2, 1f);
		Type("wait 1.8");
		Assert.Contains("Best : 12", Scenes.State());
		Assert.False(Player.HighScore_popup.GetComponent<Animator>().GetBool("high"));
		Assert.Contains("Play Games: score 12 sent to LEADERBOARD_ID_1_WICKET", Log);

		// The restarted game reads the same prefs directory, so the best of 12 is kept.
		Scenes.Start();
		StartMatch(1);
		Assert.Contains("Best : 12", Scenes.State());
	}

	[Fact]
	public void FiftyRunsBringFireworksAndRunsAddUpAcrossGames()
	{
		PlayerPrefs.SetInt("wickets_3", 1000);
		StartMatch(3);
		Type("tap");
		MonkeyAway();
		// 9950 plus 48 and then 6 runs gives 10004, crossing 10000 for the run achievement; the
		// match score goes from 48 to 54, passing 50 for the milestone sound and fireworks.
		GameManager._obj.TOTAL_GAME_SCORE = 9950;
		Player.UpdateScore(48, 0);
		Assert.DoesNotContain("milestone", Log);
		Swing(1, 0.6f);
		Type("wait 1.8");
		Assert.Contains("(sound) milestone", Log);
		Assert.True(Active("Fireworks1(Clone)") || Active("Fireworks2(Clone)"));
		Assert.Contains("achievement unlocked ACH_10000_RUNS", Log);

		Catch();
		Assert.Contains("achievement unlocked ACH_HALF_CENTURY", Log);
		Assert.DoesNotContain("ACH_CENTURY", Log);
		Scenes.Start();
		// The total survives a restart: 9950 + 54 = 10004.
		Assert.Equal(10004, GameManager._obj.TOTAL_GAME_SCORE);
	}

	[Fact]
	public void PauseFreezesPlayUntilResumed()
	{
		StartMatch(1);
		// 2.5 s after the tap the first ball is in flight, so its x can be watched.
		Type("tap", "wait 2.5");
		Transform ball = Find("Ball(Clone)").transform;
		float x = ball.position.x;
		Type("PauseGame", "wait 5");
		// Five paused seconds neither move the ball nor bowl another.
		Assert.Equal(x, ball.position.x);
		Assert.Equal(1, Faced);
		Assert.True(Active("PauseScreen"));
		Assert.True(AudioListener.pause);

		Type("ResumeGame");
		Assert.True(ball.position.x < x);
		Assert.False(Active("PauseScreen"));
		Assert.False(AudioListener.pause);

		// Going to the background pauses the game as the button does, with timeScale at 0.
		Type("background");
		Assert.True(Active("PauseScreen"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void ButtonsReloadLeaveAndReplay()
	{
		StartMatch(1);
		Player.UpdateScore(6, 0);
		Type("ResetGame");
		Assert.Equal("IND", Scene);
		Assert.Contains("Score : 0", Scenes.State());
		Type("MainMenu");
		Assert.Equal("IntroScene", Scene);

		StartMatch(1);
		// Losing the only wicket through UpdateScore leads to GameOverScene within 2.1 s.
		Player.UpdateScore(0, 1);
		Type("wait 2.1");
		Assert.Equal("GameOverScene", Scene);
		Type("Replay");
		Assert.Equal("IND", Scene);
		Type("Help");
		Assert.Equal("HelpScene", Scene);
	}

	[Fact]
	public void BannerAndInterstitialFollowTheRemoteValues()
	{
		Type("PlayBtn", "SelectTeam IND");
		// mark limits the checks to log lines written from PlayGame onward, leaving out the
		// intro's banner messages.
		int mark = Log.Length;
		Type("PlayGame 1");
		Assert.Contains("Ads: banner shown", Log.Substring(mark));
		Assert.Contains("Ads: interstitial requested", Log.Substring(mark));

		// Zeroing the remote values before ResetGame hides the banner and skips the interstitial
		// on reload.
		ThirdParties.i.isBannerActiveIngame = 0;
		ThirdParties.i.interstitialFrequency = 0;
		mark = Log.Length;
		Type("ResetGame");
		Assert.Contains("Ads: banner hidden", Log.Substring(mark));
		Assert.DoesNotContain("interstitial", Log.Substring(mark));
	}

	[Fact]
	public void SlideBannerShowsItsSpritesInTurnForEver()
	{
		StartMatch(1);
		Transform slide = Find("Slide").transform;
		Type("wait 1");
		Assert.Equal(0f, slide.localPosition.x);
		Assert.Equal("slide 1", slide.GetComponent<SpriteRenderer>().sprite.name);
		// The sprite holds at x 0, is sliding left by 4.7 s, and by 6 s is back at 0 as the next
		// sprite; after 10 s more the cycle has returned to slide 1.
		Type("wait 3.7");
		Assert.InRange(slide.localPosition.x, -11f, -1f);
		Type("wait 1.3");
		Assert.Equal("slide 2", slide.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal(0f, slide.localPosition.x);
		Type("wait 10");
		Assert.Equal("slide 1", slide.GetComponent<SpriteRenderer>().sprite.name);
	}

	[Fact]
	public void ButtonWigglesBetweenOneAndOnePointOhSix()
	{
		StartMatch(1);
		// least starts above, and most below, any expected scale, so the first frame sets both;
		// 120 frames must span a full wiggle.
		float least = 2, most = 0;
		for (int frame = 0; frame < 120; frame++)
		{
			Engine.Frame();
			float scale = Find("PauseButton").transform.localScale.x;
			least = System.Math.Min(least, scale);
			most = System.Math.Max(most, scale);
		}
		Assert.InRange(least, 1f, 1.005f);
		Assert.InRange(most, 1.055f, 1.06f);
	}

	[Fact]
	public void RunZonesStandAtTheScreensRightEdge()
	{
		StartMatch(1);
		Assert.Equal(5f, Camera.main.orthographicSize);
		// The zones sit at the right edge, which is orthographic size × aspect: 5 × 1280/720 ≈
		// 8.89, and 5.77 × 1024/768 ≈ 7.69.
		Assert.Equal(8.89f, Find("Runs_container").transform.position.x, 2);

		// The size is set before Scenes.Start so that the restarted game lays out for 4:3.
		Screen.width = 1024;
		Screen.height = 768;
		Scenes.Start();
		StartMatch(1);
		Assert.Equal(5.77f, Camera.main.orthographicSize);
		Assert.Equal(7.69f, Find("Runs_container").transform.position.x, 2);
		Assert.Equal(7.69f, Find("Runs_container_new").transform.position.x, 2);
	}
}
