using UnityEngine;
using Xunit;

// Attacking and eating, the health drain, massacre mode and the size boost.
public class PlayTests : InLevelTest
{
	// A bite, the prey caught and carried, health refilled, the target counted, the level complete at zero.
	[Fact]
	public void EatingTheOnlyPreyOfLevelOneCompletesIt()
	{
		EnterLevel(1);
		Play("click btn_Attack", "wait 0.1");
		Assert.True(PlayerAnim().GetBool("BiteLow"));
		Bar("img_HealthBar").fillAmount = 0.5f;
		Play("touch Mouth Person", "wait 0.5");
		var person = Find("Person");
		Assert.Equal("NPCPositionOnGrabAnimation", person.transform.parent.name);
		Assert.Equal("Untagged", person.tag);
		Assert.InRange(Bar("img_HealthBar").fillAmount, 0.79f, 0.81f);
		Assert.Equal(0, Variables.currentMissionCount);
		Assert.Equal("0", Label("lbl_PreyCount"));
		Assert.Equal(GameManager.GameState.CAMERAROTATION, State());
		Assert.Equal(50, UserPrefs.totalCoins);
		Play("wait 6");
		Assert.Equal(GameManager.GameState.LEVELCOMPLETE, State());
		Assert.NotNull(Find("LevelComplete(Clone)"));
		// The orbit's end queues one delayed completion call: none is left to fire once the result is shown.
		Assert.False((bool)Build.Get(Find("Main Camera").GetComponent<GameOverManager>(), "isLevelCompletion"));
	}

	// An attack during a jump ends only the attack: the player stays off the stick until the jump ends (1.1 s).
	[Fact]
	public void AnAttackDuringAJumpLeavesTheJumpToRunOut()
	{
		EnterLevel(1);
		var controller = Find("Player").GetComponent<PlayerController>();
		controller.StartCoroutine(controller.Jump());
		Play("stick 0 1", "click btn_Attack", "wait 0.6");
		Assert.Equal(0f, Player().position.z);
		Play("wait 1");
		Assert.True(Player().position.z > 0);
	}

	// Career counts the level's own kind of prey down; the other kind is eaten but not counted.
	[Theory]
	[InlineData(2, "Person", "Deer")]
	[InlineData(8, "Deer", "Person")]
	public void OnlyTheLevelsKindOfPreyCounts(int level, string prey, string other)
	{
		EnterLevel(level, level);
		Play("touch Mouth " + other, "wait 3.5");
		Assert.Equal(2, Variables.currentMissionCount);
		Play("touch Mouth " + prey, "wait 0.5");
		Assert.Equal(1, Variables.currentMissionCount);
		Assert.Equal("1", Label("lbl_PreyCount"));
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
	}

	// The mouth catches one prey at a time: a second one in it is caught when the bite ends (3.2 s).
	[Fact]
	public void OnePreyAtATime()
	{
		EnterLevel(2, 2);
		Play("touch Mouth Person", "touch Mouth Person2", "wait 1");
		Assert.Equal(1, Variables.currentMissionCount);
		Play("wait 3");
		Assert.Equal(0, Variables.currentMissionCount);
	}

	// The health bar drains (0.01 a second), warns below 0.3, and fails the level when empty.
	[Fact]
	public void HealthDrainsAndAnEmptyBarFailsTheLevel()
	{
		EnterLevel(1);
		float health = Bar("img_HealthBar").fillAmount;
		Play("wait 5");
		Assert.InRange(health - Bar("img_HealthBar").fillAmount, 0.045f, 0.055f);
		Bar("img_HealthBar").fillAmount = 0.25f;
		Play("wait 0.5");
		Assert.True(Find("FeedPlayer(Clone)").GetComponent<CanvasGroup>().alpha > 0);
		Starve();
		Assert.NotNull(Find("LevelFail(Clone)"));
		Assert.Equal(0, UserPrefs.totalCoins);
		Assert.Equal(1, UserPrefs.unlockLevelsArrays[0]);
	}

	// Massacre runs, counts kills up for 120 s from the first move, with no health drain, and saves the score.
	[Fact]
	public void MassacreCountsKillsUntilTheTimerEndsAndSavesTheScore()
	{
		EnterLevel(1, unlocked: 6, massacre: true);
		Assert.True(Hud().IsRun);
		Assert.Null(Find("RunBar"));
		Play("wait 1");
		Assert.Equal("120", Label("lbl_MassacreTimer"));
		Play("stick 0 1", "wait 1.1");
		Assert.Equal("118", Label("lbl_MassacreTimer"));
		Play("touch Mouth Person", "wait 3.5", "touch Mouth Deer", "wait 3.5", "touch Mouth Person2", "wait 0.5");
		Assert.Equal(2, Variables.currentMissionCount);
		Assert.Equal("2", Label("lbl_PreyCount"));
		Bar("img_HealthBar").fillAmount = 0.5f;
		Play("wait 1");
		Assert.Equal(0.5f, Bar("img_HealthBar").fillAmount);
		Build.Set(Hud(), "massacreModeTimer", 0.5f);
		Play("wait 4");
		Assert.Equal(GameManager.GameState.LEVELCOMPLETE, State());
		Assert.Equal(300, PlayerPrefs.GetInt("leaderboardKills"));
		Assert.Contains("300", Label("lbl_MegaKills"));
		Assert.Null(Find("btn_Next"));
		Assert.NotNull(Find("btn_Leaderboard"));
		Assert.Equal(6, UserPrefs.unlockLevelsArrays[0]);
	}

	// The size button grows the player for 10 s and empties its bar; a press before the bar is full again does nothing.
	[Fact]
	public void SizeBoostGrowsThePlayerForTenSeconds()
	{
		EnterLevel(1);
		Assert.Equal(1f, Player().localScale.x);
		Play("click btn_Size", "wait 2");
		Assert.InRange(Player().localScale.x, 1.2f, 1.3f);
		Assert.True(Find("ScaleEffect") != null);
		Assert.Equal(0f, Bar("img_SizeBar").fillAmount);
		Play("click btn_Size", "wait 9");
		Assert.InRange(Player().localScale.x, 1.01f, 1.2f);
		Assert.InRange(Bar("img_SizeBar").fillAmount, 0.01f, 0.5f);
	}
}
