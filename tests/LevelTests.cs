using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Playing into a level from the main menu, and what the level's HUD shows.
public abstract class InLevelTest : GameTest
{
	// Saves the progress given, then plays from the main menu into level n (counting from 1).
	protected void EnterLevel(int n, int unlocked = 1, int coins = 0, bool massacre = false)
	{
		UserPrefs.unlockLevelsArrays[0] = unlocked;
		UserPrefs.totalCoins = coins;
		UserPrefs.Save();
		Launch();
		Play(massacre ? "click Massacre Mode" : "click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level" + n, "wait 4");
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
	}

	// Eats the level's last prey and waits for the level complete popup.
	protected void Win(string prey = "Person")
	{
		Play("touch Mouth " + prey, "wait 6.5");
		Assert.Equal(GameManager.GameState.LEVELCOMPLETE, State());
	}

	// The health bar runs out (from near empty) and the level failed popup comes up.
	protected void Starve()
	{
		Bar("img_HealthBar").fillAmount = 0.02f;
		Play("wait 9");
		Assert.Equal(GameManager.GameState.LEVELFAIL, State());
	}

	protected static EventHandler Hud() { return Find("Hud").GetComponent<EventHandler>(); }
	protected static Image Bar(string name) { return Find(name).GetComponent<Image>(); }
	protected static string Label(string name) { return Find(name).GetComponent<Text>().text; }
	protected static Transform Player() { return Find("Player").transform; }
	protected static Animator PlayerAnim() { return Find("Player").GetComponent<Animator>(); }
	protected static bool Interactable(string name) { return Find(name).GetComponent<CanvasGroup>().interactable; }
}

public class LevelTests : InLevelTest
{
	// The HUD, the spawn point of the level, the mission popup, the chase tutorial, nearby NPCs woken.
	[Fact]
	public void LoadingLevelTwoShowsItsHudMissionAndChaseTutorial()
	{
		EnterLevel(2, unlocked: 2);
		Assert.Equal(1, UserPrefs.currentLevel);
		Assert.Equal(new Vector3(3, 0, 0), Player().position);
		Assert.Equal("2", Label("lbl_PreyCount"));
		Assert.Contains("2", Label("lbl_MissionObjective"));
		Assert.Null(Find("LoadingImage"));
		Assert.Equal(1f, Bar("img_RunBar").fillAmount);
		Assert.Null(Find("MassacreTimer"));
		Assert.True((bool)Build.Get(Find("Girl").GetComponent<GirlController>(), "isActive"));
		Assert.False(Find("ChaseToKill").GetComponent<Image>().enabled);
		Play("touch PlayerDetectionSphere Person3");
		Assert.True(Find("ChaseToKill").GetComponent<Image>().enabled);
		Assert.NotEqual("", Label("lbl_ChaseToKill"));
	}

	// Level 1 teaches the joystick, level 2 the chase; the mission names people or animals and the level's target.
	[Theory]
	[InlineData(1, 1, true, false, "人")]
	[InlineData(2, 2, false, true, "人")]
	[InlineData(7, 7, false, false, "动物")]
	public void EachLevelHasItsTutorialAndMission(int level, int unlocked, bool joystickPopup, bool chasePopup, string prey)
	{
		EnterLevel(level, unlocked);
		Assert.Equal(joystickPopup, Find("JoystickPopup") != null);
		Assert.Equal(chasePopup, Find("ChaseToKill") != null);
		int target = Constants.totalFoodPerLevel[0, level - 1];
		Assert.Equal(target, Variables.currentMissionCount);
		Assert.Equal("袭击 " + target + " " + prey, Label("lbl_MissionObjective"));
		Assert.Equal(3f * (level - 1), Player().position.x);
	}

	// Walk with the stick, run, swim in water (the spray once moving there) and walk out, the camera follows,
	// camera mode, the touch joystick made where a touch begins and gone when it ends.
	[Fact]
	public void PlayerWalksRunsAndSwimsWithTheCameraFollowing()
	{
		EnterLevel(1);
		Vector3 cam = Find("Main Camera").transform.position;
		Play("stick 0 1", "wait 1");
		Assert.InRange(Player().position.z, 4.5f, 5.5f);
		Assert.Null(Find("JoystickPopup"));
		Play("click btn_run", "wait 1");
		Assert.InRange(Player().position.z, 14f, 16f);
		Assert.True(PlayerAnim().GetBool("Run"));
		Vector3 camNow = Find("Main Camera").transform.position;
		Assert.True(camNow.z > cam.z + 10 && camNow.z < Player().position.z);
		Play("stick 0 0", "touch Player Water", "wait 0.5");
		var collision = Find("Player").GetComponent<PlayerCollisionController>();
		Assert.True(collision.OnWater);
		Assert.Null(Find("Water Fountain Mod"));
		Play("stick 0 1", "wait 0.5");
		Assert.True(PlayerAnim().GetBool("Swim"));
		Assert.NotNull(Find("Water Fountain Mod"));
		Play("part Player Water", "touch Player Land", "wait 0.2");
		Assert.False(collision.OnWater);
		Assert.Null(Find("Water Fountain Mod"));
		Play("click btn_Camera", "wait 0.1");
		Assert.Equal(2, UserPrefs.currentCameraControl);
		Assert.Equal(3f, Find("Main Camera").GetComponent<SmoothFollow>().height);
		StandIn.Tap(new Vector2(100, 200));
		StandIn.Frame(Host.FrameTime);
		Assert.Equal(new Vector3(100, 200, 0), Find("Single Joystick(Clone)").transform.position);
		Play("wait 0.1");
		Assert.Null(Find("Single Joystick(Clone)"));
	}

	// The run bar drains only while running and moving, and refills while walking.
	[Fact]
	public void RunBarDrainsOnlyWhileRunningAndMoving()
	{
		EnterLevel(1);
		Play("click btn_run", "wait 1");
		Assert.Equal(1f, Bar("img_RunBar").fillAmount);
		Play("stick 0 1", "wait 2");
		float run = Bar("img_RunBar").fillAmount;
		Assert.InRange(run, 0.78f, 0.85f);
		Play("click btn_run", "wait 0.5");
		Assert.False(Hud().IsRun);
		Assert.True(Bar("img_RunBar").fillAmount > run);
	}

	// A spent run bar (3% or less) ends the run: back to walking speed.
	[Fact]
	public void RunEndsWhenTheRunBarIsSpent()
	{
		EnterLevel(1);
		Play("stick 0 1", "click btn_run", "wait 0.5");
		Assert.True(Hud().IsRun);
		Bar("img_RunBar").fillAmount = 0.02f;
		Play("wait 0.1");
		Assert.False(Hud().IsRun);
		Assert.True(PlayerAnim().GetBool("Walk"));
		float z = Player().position.z;
		Play("wait 1");
		Assert.InRange(Player().position.z - z, 4.5f, 5.5f);
	}

	// The camera button wraps from mode 8 to 1; the camera height follows.
	[Fact]
	public void CameraButtonWrapsPastTheLastMode()
	{
		UserPrefs.currentCameraControl = 8;
		EnterLevel(1);
		Play("click btn_Camera", "wait 0.1");
		Assert.Equal(1, UserPrefs.currentCameraControl);
		Assert.Equal(2f, Find("Main Camera").GetComponent<SmoothFollow>().height);
	}

	// A camera switch undone goes back to where it started: the camera body leaving the terrain halfway through its
	// raise, the whale camera's anchor reset after it was set.
	[Fact]
	public void CameraSwitchesUndoneGoBackToWhereTheyStarted()
	{
		EnterLevel(1);
		Play("touch CameraBody Terrain", "wait 0.1", "part CameraBody Terrain", "wait 0.5");
		Assert.Equal(Vector3.zero, Find("CameraBody").transform.localPosition);
		var cameras = Find("Manager").GetComponent<CameraPositionController>();
		var anchor = Find("EmptyBody").transform;
		cameras.StartCoroutine(cameras.SetWhaleCamera());
		Play("wait 0.5");
		Assert.Equal(new Vector3(0, 5, -21), anchor.localPosition);
		cameras.StartCoroutine(cameras.ResetWhaleCamera());
		Play("wait 0.5");
		Assert.Equal(new Vector3(0, 3, -7), anchor.localPosition);
	}

	// Diving at the water's edge turns that edge off; a second of stick input with the land probe on land, past the edge,
	// turns it on again.
	[Fact]
	public void WaterEdgeComesBackAfterASecondOnLand()
	{
		EnterLevel(1);
		var edge = Find("Water1").GetComponent<MeshCollider>();
		Play("stick 0 1", "touch Player Water1", "wait 0.1");
		Assert.False(edge.enabled);
		Play("part Player Water1", "touch LandProbe Land", "wait 0.5");
		Assert.False(edge.enabled);
		Play("wait 1");
		Assert.True(edge.enabled);
	}
}
