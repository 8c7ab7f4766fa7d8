using UnityEngine;
using Xunit;

// Effects and small components, each held by a scene or prefab and seen as a play session reaches it.
public class EffectsTests : InLevelTest
{
	static Transform T(string name) { return Find(name).transform; }

	// Menu tweens and spins; a bought hat then shows on the menu's player and whale when a level goes home.
	[Fact]
	public void MenuTweensSpinsAndOutfitsRun()
	{
		UserPrefs.totalCoins = 500;
		UserPrefs.totalGems = 3;
		UserPrefs.Save();
		Launch();
		Play("click btn_PlayMM", "wait 1");
		Assert.InRange(T("rope").position.y, 0.4f, 0.6f);
		Assert.InRange(T("AttackBarPanel").position.x, 0.3f, 0.4f);
		Play("wait 5.5");
		Assert.InRange(T("MainMenuMermaid").eulerAngles.y, 10, 30);
		Play("click btn_Hat2", "wait 0.1", "click btn_Play", "wait 0.2", "click btn_Yes", "wait 0.5");
		Assert.InRange(T("LevelSelectionMenu(Clone)").position.y, 30, 70);
		Play("click btn_Level1", "wait 4", "touch Mouth Person", "wait 6");
		Assert.NotEqual(1f, T("LevelCompleteTitle").localScale.y);
		Play("click btn_Home", "wait 1");
		Assert.True(T("MainMenuPlayer").Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1/Bip01 Neck/Bip01 Head/Hats/Hat2").GetComponent<MeshRenderer>().enabled);
		Assert.True(T("MainMenuWhale").Find("Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head/Hats/Hat2").GetComponent<MeshRenderer>().enabled);
	}

	// A massacre round: HUD label, hit and bite states, the kill's blood and score text, the prey dropped after the grab,
	// the thunder explosion's spinning sparks; at the end the leaderboard button sends the score.
	[Fact]
	public void MassacreRoundEffectsEndOnTheLeaderboard()
	{
		UserPrefs.thunderSpellCounter = 1;
		EnterLevel(1, unlocked: 6, massacre: true);
		Assert.Equal("FPS = 60.00", Label("lbl_FPS"));
		Assert.Equal("Blank (Instance)", Find("text").GetComponent<Renderer>().sharedMaterial.name);
		Play("touch JellyFish Player", "wait 0.1");
		Assert.True(PlayerAnim().GetBool("GetHit"));
		Play("wait 1", "stick 0 1", "wait 1", "touch Mouth Person", "wait 0.5");
		Assert.False(PlayerAnim().GetBool("GetHit") || PlayerAnim().GetBool("Bite"));
		var person = T("Person");
		Assert.True(T("ScoreText").position.y > person.position.y);
		Play("wait 0.6");
		Assert.Null(Find("ScoreText"));
		Assert.NotNull(Find("BloodSplat(Clone)"));
		Play("wait 2.5");
		Assert.Null(Find("BloodSplat(Clone)"));
		Assert.Null(person.parent);
		Play("click btn_ThunderSpell", "wait 0.6", "touch ThunderBall(Clone) JellyFish", "wait 1");
		float z = T("Sparks").eulerAngles.z;
		Assert.True(Mathf.Abs(z - 60) < 3 || Mathf.Abs(z - 300) < 3, "z " + z);
		Play("wait 4.5");
		Assert.Null(Find("ThunderBallExplosion(Clone)"));
		Build.Set(Hud(), "massacreModeTimer", 0.5f);
		Play("wait 4", "click btn_Leaderboard", "wait 0.1");
		Assert.Equal(new System.Collections.Generic.KeyValuePair<string, long>(Constants.LEADERBOARD_ID, UserPrefs.leaderboardKills), Social.ReportedScores[Social.ReportedScores.Count - 1]);
		Assert.True(UserPrefs.leaderboardKills > 0);
		Assert.Equal(1, Social.LeaderboardUIShown);
	}

	// The level's scenery and characters: the bobbing boat and its spinning mark, the sea allies swimming, the fish
	// sleeping out of range, the man's animator and ragdoll key, the shell closing on the player, the camera body raised.
	[Fact]
	public void LevelSceneryAndCharactersRun()
	{
		EnterLevel(1);
		Assert.NotEqual(-3f, T("Boat").position.y);
		Assert.InRange(T("ExclamationMark").eulerAngles.y, 70, 90);
		Assert.NotEqual(new Vector3(-20, -5, 60), T("SeaHorse").position);
		Assert.NotEqual(new Vector3(20, -5, 60), T("HumpbackWhale").position);
		var fish = T("TropicalFishGroup");
		Play("touch NPCRange TropicalFishGroup", "part NPCRange TropicalFishGroup");
		var at = fish.position;
		Play("wait 0.5");
		Assert.Equal(at, fish.position);
		var man = Find("Man").GetComponent<Animator>();
		Play("touch PlayerDetectionSphere Man", "part PlayerDetectionSphere Man");
		Assert.False(man.enabled);
		Play("touch PlayerDetectionSphere Man");
		Assert.True(man.enabled);
		Play("key Space");
		Assert.False(man.enabled);
		Assert.False(man.GetComponent<Rigidbody>().isKinematic);
		Play("touch Player SeaShell");
		Assert.True(Find("SeaShell").GetComponent<Animator>().GetBool("IsAttack"));
		Play("touch CameraBody Terrain", "wait 0.5");
		Assert.Equal(new Vector3(0, 2, 1), T("CameraBody").localPosition);
	}
}
