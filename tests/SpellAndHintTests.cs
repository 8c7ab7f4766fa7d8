/*
 * Tests spells and hints in level one. EnterLevel1 writes spell counts, coins and gems to
 * PlayerPrefs and saves them before FreshProcess and Launch, so the game starts from those values.
 * Spell tests cast from the buttons, follow the ball clones and touch them onto the jellyfish,
 * checking its IsDeath flag. Purchase tests check counters, currencies and how many store purchase
 * requests were made.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Spells (cast, homing and damage, buying more); hints (buying hints, hint arrow, hint button).
public class SpellAndHintTests : GameTest
{
	void EnterLevel1(int fire = 0, int thunder = 0, int coins = 0, int gems = 0)
	{
		// The values must be saved before FreshProcess, or the relaunch does not start from them.
		PlayerPrefs.SetInt("fireSpellCounter", fire);
		PlayerPrefs.SetInt("thunderSpellCounter", thunder);
		PlayerPrefs.SetInt("totalCoins", coins);
		PlayerPrefs.SetInt("totalGems", gems);
		PlayerPrefs.Save();
		FreshProcess();
		Launch();
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level1", "wait 4");
		Assert.Equal(GameManager.GameState.GAMEPLAY, State());
	}

	static bool JellyfishDead() { return Find("JellyFish").GetComponent<Animator>().GetBool("IsDeath"); }

	[Fact]
	public void FireSpellIsCastThrownAndHitsTheJellyfishThenTheMenuOffersMore()
	{
		EnterLevel1(fire: 1);
		Play("click btn_FireSpell");
		// Right after the click the ball is a child of SpellCastBody. After 0.6 s it has no
		// parent, so it has been thrown.
		var ball = Find("FireBall(Clone)");
		Assert.Equal("SpellCastBody", ball.transform.parent.name);
		// The counter drops at the cast and is saved and shown at once.
		Assert.Equal(0, UserPrefs.fireSpellCounter);
		Assert.Equal(0, PlayerPrefs.GetInt("fireSpellCounter"));
		Assert.Equal("0", Find("lbl_FireSpellCount").GetComponent<Text>().text);
		Play("wait 0.6");
		Assert.Null(ball.transform.parent);
		Play("touch FireBall(Clone) JellyFish", "wait 0.1");
		Assert.Null(Find("FireBall(Clone)"));
		Assert.NotNull(Find("FireBallExplosion(Clone)"));
		Assert.False(JellyfishDead());
		// With none left, the click opens the buy menu and records the fire spell as the depleted
		// one.
		Play("click btn_FireSpell");
		Assert.NotNull(Find("BuyMoreSpell(Clone)"));
		Assert.Equal(Constants.FIRE_SPELL_ID, Variables.depletedSpellID);
	}

	// The jellyfish has 4 health: a fireball takes 2, a thunderball 4.
	[Theory]
	[InlineData("btn_FireSpell", "FireBall(Clone)", 2, true)]
	[InlineData("btn_ThunderSpell", "ThunderBall(Clone)", 1, true)]
	public void SpellDamageKillsTheJellyfish(string button, string ball, int hits, bool dead)
	{
		EnterLevel1(fire: 2, thunder: 2);
		// Each round waits 0.6 s so the ball is thrown before it touches, as in the first test.
		for (int i = 0; i < hits; i++) Play("click " + button, "wait 0.6", "touch " + ball + " JellyFish", "wait 0.1");
		Assert.Equal(dead, JellyfishDead());
	}

	// A thrown spell turns toward the first enemy ahead of it (a person here, whom a straight throw passes 6 units off).
	[Fact]
	public void ThrownSpellHomesOnAnEnemyAhead()
	{
		EnterLevel1(fire: 1);
		Play("click btn_FireSpell", "wait 0.5");
		Transform ball = Find("FireBall(Clone)").transform, person = Find("Person").transform;
		float nearest = float.MaxValue;
		// 90 steps of 0.0167 s cover about 1.5 s. The closest approach must drop below 2 units,
		// against 6 for a straight throw.
		for (int i = 0; i < 90; i++) { Play("wait 0.0167"); nearest = Mathf.Min(nearest, Vector3.Distance(ball.position, person.position)); }
		Assert.True(nearest < 2f, "nearest " + nearest);
	}

	[Fact]
	public void OnlyOneSpellIsCastAtATime()
	{
		EnterLevel1(fire: 2);
		// A second click within 0.1 s is ignored, taking the count from 2 to 1 only. Another 0.5 s
		// later a cast works, taking it from 1 to 0.
		Play("click btn_FireSpell", "wait 0.1", "click btn_FireSpell", "wait 0.1");
		Assert.Equal(1, UserPrefs.fireSpellCounter);
		Play("wait 0.5", "click btn_FireSpell", "wait 0.1");
		Assert.Equal(0, UserPrefs.fireSpellCounter);
	}

	// A spell that hits before it is thrown leaves the player free to cast the next.
	[Fact]
	public void SpellHitBeforeItsReleaseDoesNotBlockTheNextCast()
	{
		EnterLevel1(fire: 2);
		Play("click btn_FireSpell", "touch FireBall(Clone) JellyFish", "wait 1", "click btn_FireSpell", "wait 0.1");
		Assert.Equal(0, UserPrefs.fireSpellCounter);
		Assert.NotNull(Find("FireBall(Clone)"));
	}

	// With none left, the spell menu sells 3 fireballs or 2 thunderballs for 1 gem and 250 coins; short of either, a store package is asked for.
	[Theory]
	[InlineData("btn_FireSpell", 250, 1, 3, 0, 0, 0, 0)]
	[InlineData("btn_ThunderSpell", 250, 1, 0, 2, 0, 0, 0)]
	[InlineData("btn_FireSpell", 249, 5, 0, 0, 249, 5, 1)]
	[InlineData("btn_ThunderSpell", 900, 0, 0, 0, 900, 0, 1)]
	public void DepletedSpellMenuSellsMore(string button, int coins, int gems, int fire, int thunder, int coinsLeft, int gemsLeft, int purchases)
	{
		// 250 coins and 1 gem are used up exactly. With 249 coins, one short, or with no gems,
		// nothing is spent, one package is requested and the menu stays open.
		EnterLevel1(coins: coins, gems: gems);
		Play("click " + button, "click btn_BuySpell", "wait 0.1");
		Assert.Equal(fire, UserPrefs.fireSpellCounter);
		Assert.Equal(thunder, UserPrefs.thunderSpellCounter);
		Assert.Equal(coinsLeft, UserPrefs.totalCoins);
		Assert.Equal(gemsLeft, UserPrefs.totalGems);
		Assert.Equal(purchases, StoreManager.Purchases.Count);
		Assert.Equal(purchases == 1, Find("BuyMoreSpell(Clone)") != null);
		// The count label is checked only when the buy went through.
		if (purchases == 0) Assert.Equal((fire + thunder).ToString(), Find(button == "btn_FireSpell" ? "lbl_FireSpellCount" : "lbl_ThunderSpellCount").GetComponent<Text>().text);
	}

	[Fact]
	public void SpellMenuCancelClosesAndChangesNothing()
	{
		EnterLevel1(coins: 500, gems: 3);
		Play("click btn_ThunderSpell", "click btn_CancelSpell", "wait 0.1");
		Assert.Null(Find("BuyMoreSpell(Clone)"));
		Assert.Equal(500, UserPrefs.totalCoins);
		Assert.Equal(0, UserPrefs.thunderSpellCounter);
	}

	[Fact]
	public void HintButtonPointsTheArrowAndHintsAreBought()
	{
		EnterLevel1(gems: 2);
		Play("click btn_Hint", "wait 0.1");
		var arrow = Find("HintArrow").transform;
		var hint = Find("Person").transform.Find("Hint");
		// The arrow must point within one degree of the person's Hint child.
		Assert.True(Vector3.Angle(arrow.forward, hint.position - arrow.position) < 1f);
		// 2 gems buy 3 hints and leave 0 gems.
		Play("click btn_Buy");
		Assert.Equal(3, UserPrefs.hints);
		Assert.Equal(0, UserPrefs.totalGems);
		Assert.Equal("3", Find("lbl_HintCount").GetComponent<Text>().text);
	}

	// Short of gems a store package is asked for; No buys nothing.
	[Theory]
	[InlineData("btn_Buy", 1, 1)]
	[InlineData("btn_No", 5, 0)]
	public void HintPurchaseShortOfGemsAsksTheStoreAndNoBuysNothing(string button, int gems, int purchases)
	{
		EnterLevel1(gems: gems);
		Play("click " + button);
		Assert.Equal(0, UserPrefs.hints);
		Assert.Equal(gems, UserPrefs.totalGems);
		Assert.Equal(purchases, StoreManager.Purchases.Count);
	}
}
