/*
 * Checks start-up: saved PlayerPrefs reach UserPrefs and the sound sources, the main menu and a
 * banner appear, and managers built in a scene keep the instance that was read early.
 */
using UnityEngine;
using Xunit;

public class LaunchTests : GameTest
{
	[Fact]
	public void LaunchShowsTheMainMenuWithSavedProgressAndABanner()
	{
		// The value is written before FreshProcess, so UserPrefs reloads it in its static
		// constructor.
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

	// A scene script that reads a manager's Instance before the manager's Awake gets that manager, which stays.
	[Fact]
	public void AManagerReadBeforeItsAwakeStays()
	{
		// The asserts run inside the scene's build, right after the components are added.
		StandIn.RegisterScene("MenuScene", 0, () =>
		{
			var gm = new GameObject("GameManager", typeof(GameManager), typeof(GDPRManager));
			Assert.Same(gm.GetComponent<GameManager>(), GameManager.Instance);
			Assert.Same(gm.GetComponent<GDPRManager>(), GDPRManager.Instance);
		});
		Application.LoadLevel("MenuScene");
		// One 0.1-second frame lets Awake run. GameManager must still exist afterwards.
		StandIn.Frame(0.1f);
		Assert.NotNull(Find("GameManager"));
	}
}
