using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void LaunchShowsTheMainMenuWithSavedProgressAndABanner()
	{
		UnityEngine.PlayerPrefs.SetInt("totalCoins", 120);
		FreshProcess();
		Launch();
		Assert.Equal(GameManager.GameState.MAINMENU, State());
		Assert.Equal(120, UserPrefs.totalCoins);
		Assert.NotNull(Find("btn_PlayMM"));
		Assert.Contains(AdsMananger.Calls, c => c.StartsWith("banner:"));
	}

	[Fact]
	public void ASavedSoundOffMutesTheGameFromTheStart()
	{
		UnityEngine.PlayerPrefs.SetInt("isSound", 0);
		FreshProcess();
		Launch();
		var sound = UnityEngine.Object.FindObjectOfType<SoundManager>();
		Assert.True(sound.musicSource.mute && sound.effectSource.mute && sound.moveSource.mute);
	}
}
