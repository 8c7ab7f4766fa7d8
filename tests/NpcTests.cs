/*
 * Tests the characters of level one by starting the game, clicking through the menus into the
 * level, and then passing Play touch, part and wait steps. Each test then checks positions,
 * animator flags, RAIN AI working-memory items and the game state. Every test calls EnterLevel1
 * first, which asserts that gameplay was reached before anything else runs. Stings builds the
 * repeated contact steps used by the health theory. Several tests read the WorkingMemory of the AI
 * rig on a character's children to see what its AI chose, such as its current target or a flag.
 */
using RAIN.Core;
using UnityEngine;
using Xunit;

// The characters of a level (allies, the jellyfish, quest NPCs, swimmers, jet skis, boats) and the range wake-up.
public class NpcTests : GameTest
{
	void EnterLevel1()
	{
		Launch();
		// The route runs main menu, then selection, then the level list, then level one, with
		// waits between. The assertion below stops the test early if the route does not end in
		// gameplay.
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level1", "wait 4");
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
	}

	/// <summary>
	/// Builds three steps per sting: touch, a 0.1 s wait, then part, so each sting is a separate
	/// contact. For n = 7 the array holds 21 steps, and n = 0 gives an empty array.
	/// </summary>
	string[] Stings(int n)
	{
		var c = new System.Collections.Generic.List<string>();
		for (int i = 0; i < n; i++) { c.Add("touch JellyFish Player"); c.Add("wait 0.1"); c.Add("part JellyFish Player"); }
		return c.ToArray();
	}

	[Fact]
	public void InALevelTheAllyWandersAndTheJellyfishStings()
	{
		EnterLevel1();
		// Vector3 is a struct, so this keeps the position from before the wait rather than
		// following the object.
		var girl = Find("Girl").transform.position;
		Play("wait 1");
		Assert.NotEqual(girl, Find("Girl").transform.position);
		Play("touch JellyFish Player", "wait 0.1");
		// One sting raises the hit flag but leaves the level in play.
		Assert.True(Find("Player").GetComponent<Animator>().GetBool("GetHit"));
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
	}

	// The player has 20 health and a sting takes 3: the seventh sting kills and fails the level.
	[Theory]
	[InlineData(6, GameManager.GameState.GAMEPLAY)]
	[InlineData(7, GameManager.GameState.LEVELFAIL)]
	public void JellyfishStingsFailTheLevelAtTheSeventh(int stings, GameManager.GameState expected)
	{
		EnterLevel1();
		Play(Stings(stings));
		// Waiting after the last sting lets the check see the state the game settles in, not the
		// moment of the last touch.
		Play("wait 6");
		Assert.Equal(expected, State());
	}

	[Fact]
	public void AllyStopsOutsideThePlayersDetectionSphere()
	{
		EnterLevel1();
		// Entering and then leaving the sphere in one call leaves the girl outside it. Touching
		// again on its own, further down, puts her back inside.
		Play("touch Girl PlayerDetectionSphere", "part Girl PlayerDetectionSphere");
		var girl = Find("Girl");
		var at = girl.transform.position;
		Play("wait 1");
		Assert.Equal(at, girl.transform.position);
		Assert.False(girl.GetComponent<Animator>().enabled);
		Play("touch Girl PlayerDetectionSphere", "wait 1");
		Assert.NotEqual(at, girl.transform.position);
		Assert.True(girl.GetComponent<Animator>().enabled);
	}

	// The quest NPC walks for ten seconds, then stands for ten.
	[Fact]
	public void QuestNpcWalksAndStandsByTurns()
	{
		EnterLevel1();
		// A Transform is a reference, so woman.position is read fresh at each check below.
		var woman = Find("Woman").transform;
		var at = woman.position;
		Play("wait 2");
		Assert.NotEqual(at, woman.position);
		Play("wait 6");
		// This sample and the check six seconds later must both fall inside one standing spell.
		// Changing the phase lengths, or the waits here or in EnterLevel1, moves where they land.
		at = woman.position;
		Play("wait 6");
		Assert.Equal(at, woman.position);
		Assert.True(woman.GetComponent<Animator>().GetBool("IsIdle"));
	}

	[Fact]
	public void SwimmerFleesInWaterAndRunsOnLand()
	{
		EnterLevel1();
		var swimmer = Find("Swimmer");
		// The rig sits on a child object. Each GetItem call reads the memory at that moment, so
		// this one reference sees later changes.
		var memory = swimmer.GetComponentInChildren<AIRig>().AI.WorkingMemory;
		Play("touch Swimmer Water");
		Assert.True(swimmer.GetComponent<Animator>().GetBool("Swim"));
		Assert.True(memory.GetItem<bool>("UnderAttack"));
		// The flee target only has to be one of the RunningPoints objects; which one is not fixed.
		Assert.StartsWith("RunningPoints", memory.GetItem<GameObject>("Target").name);
		Play("touch Swimmer Land");
		Assert.False(swimmer.GetComponent<Animator>().GetBool("Swim"));
		Assert.True(memory.GetItem<bool>("OnLand"));
	}

	[Fact]
	public void RammedJetSkiThrowsItsRiderAndStops()
	{
		EnterLevel1();
		var ski = Find("JetSki");
		var rider = Find("JetSkiRider");
		// Its collider is off until the ram: the mouth cannot catch it.
		Play("touch Mouth JetSkiRider", "wait 0.5");
		// The mouth touch leaves the rider parented to the ski.
		Assert.Equal(ski.transform, rider.transform.parent);
		Play("touch JetSki Player");
		Assert.Null(rider.transform.parent);
		Assert.True(rider.GetComponent<StartSwimming>().enabled);
		Assert.False(rider.GetComponent<Rigidbody>().isKinematic);
		Assert.True(rider.GetComponent<BoxCollider>().enabled);
		Assert.True(rider.transform.Find("AI").gameObject.activeSelf);
		Assert.True(ski.GetComponentInChildren<AIRig>().enabled);
		// The ski's AI rig is still on just after the ram and must be off 1.1 s later.
		Play("wait 1.1");
		Assert.False(ski.GetComponentInChildren<AIRig>().enabled);
	}

	// The jet ski goes round its points in order: 1 after the start, then 2 on reaching 1, wrapping to 0 after the last.
	[Fact]
	public void JetSkiGoesRoundItsPointsInOrder()
	{
		EnterLevel1();
		var ski = Find("JetSki");
		var memory = ski.GetComponentInChildren<AIRig>().AI.WorkingMemory;
		Assert.Equal("JetSkiMovePoints1", memory.GetItem<GameObject>("Target").name);
		foreach (var next in new[] { "JetSkiMovePoints2", "JetSkiMovePoints3", "JetSkiMovePoints0" })
		{
			// Placing the ski on its current target and waiting 0.05 s lets the AI register
			// arrival. After point 3 the target wraps back to point 0.
			ski.transform.position = memory.GetItem<GameObject>("Target").transform.position;
			Play("wait 0.05");
			Assert.Equal(next, memory.GetItem<GameObject>("Target").name);
		}
	}

	[Fact]
	public void RammedBoatBreaksIntoDebrisThatGoes()
	{
		EnterLevel1();
		Play("touch Boat Player");
		Assert.Null(Find("Boat"));
		var debris = Find("wood_animation_for_boat_ 1(Clone)");
		Assert.NotNull(debris);
		Assert.False(debris.GetComponent<Rigidbody>().isKinematic);
		Play("wait 2.1");
		Assert.Null(Find("wood_animation_for_boat_ 1(Clone)"));
	}

	// Leaving the player's range puts a character to sleep (script, AI, animator off, body kinematic); entering wakes it.
	[Theory]
	[InlineData("Person", typeof(HumanBehaviour))]
	[InlineData("Deer", typeof(AnimalBehaviour))]
	[InlineData("Swimmer", typeof(StartSwimming))]
	[InlineData("JetSki", typeof(Jet_Ski_Move))]
	public void RangeWakesAndSleepsCharacters(string name, System.Type script)
	{
		EnterLevel1();
		var npc = Find(name);
		// GetComponent(Type) returns a Component; the cast to Behaviour gives access to enabled.
		// Each script in the theory must derive from Behaviour, or the cast throws.
		var behaviour = (Behaviour)npc.GetComponent(script);
		// Touch followed by part leaves the character outside the range.
		Play("touch NPCRange " + name, "part NPCRange " + name);
		Assert.False(behaviour.enabled);
		Assert.False(npc.GetComponentInChildren<AIRig>().enabled);
		Assert.False(npc.GetComponent<Animator>().enabled);
		Assert.True(npc.GetComponent<Rigidbody>().isKinematic);
		Play("touch NPCRange " + name);
		Assert.True(behaviour.enabled);
		Assert.True(npc.GetComponentInChildren<AIRig>().enabled);
		Assert.True(npc.GetComponent<Animator>().enabled);
		Assert.False(npc.GetComponent<Rigidbody>().isKinematic);
	}
}
