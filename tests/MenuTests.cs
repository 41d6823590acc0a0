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

		ThirdParties.i.isBannerActiveOutgame = 0;
		Type("Help", "MainMenu");
		Assert.Equal("IntroScene", Scene);
		Assert.Contains("Ads: banner hidden", Log);
	}
}
