/*
 * Checks the intro, match-selection, help and game-over menus through typed commands, reading
 * scene names, active objects, sound sources and the captured console log. Several tests repeat an
 * action after typing offline, to see the online feature give way to the internet-connection
 * toast. Log.Length marks restrict a check to output written after a given step.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	[Fact]
	public void IntroStartsWithItsMusicSoundButtonAndBanner()
	{
		Assert.Equal("IntroScene", Scene);
		Assert.True(SoundManagaer._obj.introMusic.isPlaying);
		Assert.False(SoundManagaer._obj.gameOverMusic.isPlaying);
		Assert.True(Active("on"));
		Assert.False(Active("off"));
		Assert.Contains("Ads: banner shown", Log);
		Assert.DoesNotContain("banner hidden", Log);

		// The out-of-game banner value takes effect on the next IntroScene load, reached here
		// through Help and back.
		ThirdParties.i.isBannerActiveOutgame = 0;
		Type("Help", "MainMenu");
		Assert.Equal("IntroScene", Scene);
		Assert.Contains("Ads: banner hidden", Log);
	}

	[Fact]
	public void SoundOffIsKeptAcrossScenesAndRuns()
	{
		Type("SoundOnOff");
		Assert.True(SoundManagaer._obj.crowdSound.mute);
		Assert.True(Active("off"));
		Assert.False(Active("on"));

		Type("PlayBtn");
		Assert.True(Active("off"));
		// A fresh Scenes.Start on the same prefs keeps the sound off and logs no sound line.
		int mark = Log.Length;
		Scenes.Start();
		Assert.True(SoundManagaer._obj.introMusic.mute);
		Assert.True(Active("off"));
		Assert.DoesNotContain("(sound)", Log.Substring(mark));

		Type("SoundOnOff");
		Assert.False(SoundManagaer._obj.introMusic.mute);
		Assert.True(Active("on"));
	}

	[Fact]
	public void PlayOpensMatchSelection()
	{
		Type("PlayBtn");
		Assert.Equal("MatchSelection", Scene);
	}

	[Fact]
	public void TeamAndMatchPanelsSwapInTurn()
	{
		// The team panel is still up at 0.3 s, both panels are hidden at 0.4 s, the match panel
		// shows at 0.5 s, and the logo ends at x -714.
		Type("PlayBtn", "SelectTeam IND", "wait 0.3");
		Assert.True(Active("SelectTeamText"));
		Type("wait 0.1");
		Assert.False(Active("SelectTeamText"));
		Assert.False(Active("SelectMatchText"));
		Type("wait 0.1");
		Assert.True(Active("SelectMatchText"));
		Type("wait 1");
		Assert.Equal(-714f, Find("GameLogo").transform.localPosition.x);

		// Going through a second time shows the match panel at once.
		Type("PlayBtn", "SelectTeam IND");
		Assert.True(Active("SelectMatchText"));

		// Going back reverses the swap: the team panel returns within 0.5 s, and the logo slides
		// back to 0 a second later.
		Type("Deactive_MatchSelection");
		Assert.False(Active("SelectMatchText"));
		Type("wait 0.5");
		Assert.True(Active("SelectTeamText"));
		Assert.True(Find("GameLogo").transform.localPosition.x < 0);
		Type("wait 1");
		Assert.Equal(0f, Find("GameLogo").transform.localPosition.x);
	}

	[Fact]
	public void OnlyTheFirstMatchChoiceCounts()
	{
		Type("PlayBtn", "SelectTeam IND");
		// Two choices arrive before any frame runs; only the first, 5, is used.
		ButtonHandler._obj.PlayGame(5);
		ButtonHandler._obj.PlayGame(3);
		Type("wait 0.1");

		Assert.Equal("IND", Scene);
		Assert.Equal(5, GameManager._obj.WICKETS_SELECTED);
		Assert.False(SoundManagaer._obj.introMusic.isPlaying);
		Assert.Contains("Flurry: Bheem Cricket with 5 Wickets", Log);
		Assert.Contains("Analytics: Bheem Cricket with 5 Wickets", Log);
		Assert.True(Active("Player_IND"));
		Assert.False(Active("Player_PAK"));
		Assert.Equal("[IND] Score : 0 | Best : 0 | wickets left : 5 | sound on", Scenes.State());
	}

	[Fact]
	public void LeaderboardsAndAchievementsListWhatWasReported()
	{
		Type("PlayBtn", "SelectTeam IND", "PlayGame 3");
		// Sixty runs and a lost wicket put 60 on the three-wicket board and the half century in
		// the achievement list.
		PlayerController._obj.UpdateScore(60, 0);
		PlayerController._obj.UpdateScore(0, 1);
		Type("ShowLeaderboard", "ShowAchievements");
		Assert.Contains("LEADERBOARD_ID_3_WICKETS : 60", Log);
		Assert.Contains("  ACH_HALF_CENTURY", Log);

		// Offline, the toast is the last log line, so nothing is listed after it.
		Type("offline", "ShowLeaderboard");
		Assert.EndsWith("Toast: Check Your Internet Connection!", Log.TrimEnd());
		Type("ShowAchievements");
		Assert.EndsWith("Toast: Check Your Internet Connection!", Log.TrimEnd());
	}

	[Fact]
	public void RateOpensTheStoreOnline()
	{
		Type("RateMyApp");
		Assert.Contains("Flurry: Bheem Cricket Rate This App", Log);
		Assert.Contains("OpenURL: market://details?id=com.example.bheemcricket", Log);

		Type("offline", "RateMyApp");
		Assert.EndsWith("Toast: Check Your Internet Connection!", Log.TrimEnd());
	}

	[Fact]
	public void MoreGamesSlideInOpenALinkAndSlideOut()
	{
		// The panel slides from y -800 to 0 within a second; offline it stays at -800.
		Type("ShowMoreGames", "wait 1");
		Assert.Equal(0f, Find("MoreGames").transform.localPosition.y);
		Type("MoreGamesButtonClick 2");
		Assert.Contains("OpenURL: https://example.com/games/2", Log);
		Type("HideScrollView", "wait 1");
		Assert.Equal(-800f, Find("MoreGames").transform.localPosition.y);

		Type("offline", "ShowMoreGames", "wait 1");
		Assert.Equal(-800f, Find("MoreGames").transform.localPosition.y);
		Assert.Contains("Toast: Check Your Internet Connection!", Log);
	}

	[Fact]
	public void ShareHandsAScreenshotToTheShareSheet()
	{
		Type("AllShare");
		string image = Path.Combine(prefs, "myImage.png");
		byte[] png = File.ReadAllBytes(image);
		Assert.Equal(0x89, png[0]);
		// 0x89 is the PNG signature's first byte, and bytes 16 to 19 hold the image width
		// big-endian, which must match the 1280 screen width that Game sets.
		Assert.Equal(1280, (png[16] << 24) | (png[17] << 16) | (png[18] << 8) | png[19]);
		Assert.Contains("Share sheet \"Sharing Bheem Cricket...\": Bheem Cricket | I love this Bheem game.", Log);
		Assert.Contains(image, Log);

		// Deleting the file first shows that an offline share writes no new screenshot.
		File.Delete(image);
		Type("offline", "AllShare");
		Assert.False(File.Exists(image));
		Assert.Contains("Toast: Check Your Internet Connection!", Log);
	}
}
