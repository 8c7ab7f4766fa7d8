using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Job 23: effects and small components. Beyond the first test, each component runs on one object of its
// own, as the engine runs it (AddComponent, then frames).
public class EffectsTests : GameTest
{
	static void Run(float seconds, float frame = 1f / 60f)
	{
		for (int i = 0, n = Mathf.RoundToInt(seconds / frame); i < n; i++) StandIn.Frame(frame);
	}

	static T Make<T>(string name = "Thing") where T : Component
	{
		return new GameObject(name).AddComponent<T>();
	}

	// In play: the leaderboard button, the player's hit state cleared by the idle state's behaviour, the explosion's particles ending it.
	[Fact]
	public void LeaderboardHitStateAndExplosionRunInTheGame()
	{
		Launch();
		int boards = Social.LeaderboardUIShown;
		Play("click btn_Leaderboard");
		Assert.Equal(boards + 1, Social.LeaderboardUIShown);
		PlayerPrefs.SetInt("fireSpellCounter", 1);
		UserPrefs.fireSpellCounter = 1;
		Play("click btn_PlayMM", "wait 1", "click btn_Play", "wait 1", "click btn_Level1", "wait 4");
		var anim = Find("Player").GetComponent<Animator>();
		Play("touch JellyFish Player", "wait 0.1");
		Assert.True(anim.GetBool("GetHit"));
		Play("wait 1");
		Assert.False(anim.GetBool("GetHit"));
		Play("click btn_FireSpell", "wait 0.6", "touch FireBall(Clone) JellyFish", "wait 0.1");
		Assert.NotNull(Find("FireBallExplosion(Clone)"));
		Play("wait 5.5");
		Assert.Null(Find("FireBallExplosion(Clone)"));
	}

	// Each state's behaviour clears the flags that state ends; its own flag stays.
	[Theory]
	[InlineData(typeof(Idle), "GetHit,BiteLow,BiteHigh", "Walk")]
	[InlineData(typeof(Death), "Death", "Walk")]
	[InlineData(typeof(BiteFalse), "Bite", "BiteLow")]
	[InlineData(typeof(Swim), "Run,Walk,GetHit,BiteLow,BiteHigh", "Swim")]
	[InlineData(typeof(Walk), "Run,Swim,GetHit,BiteLow,BiteHigh", "Walk")]
	[InlineData(typeof(setRunTrue), "BiteLow,BiteHigh,Walk,Swim,GetHit", "Run")]
	public void StateBehavioursClearFlagsOnEnter(System.Type behaviour, string cleared, string kept)
	{
		var a = Make<Animator>();
		a.AddState("Start");
		a.AddState("S", (StateMachineBehaviour)System.Activator.CreateInstance(behaviour));
		a.AddTransition("Go", "S");
		foreach (var f in (cleared + "," + kept).Split(',')) a.SetBool(f, true);
		a.SetTrigger("Go");
		StandIn.Frame(0.02f);
		foreach (var f in cleared.Split(',')) Assert.False(a.GetBool(f), f);
		Assert.True(a.GetBool(kept));
	}

	[Fact]
	public void BiteLowStateStopsThePlayersLocomotion()
	{
		var a = Make<Animator>("Player");
		var p = a.gameObject.AddComponent<Player1>();
		p.isWalking = p.isRunning = p.isSwimming = true;
		a.AddState("Start");
		a.AddState("BiteLow", new BiteLow());
		a.AddTransition("BiteLow", "BiteLow");
		a.SetBool("BiteLow", true);
		StandIn.Frame(0.02f);
		Assert.False(p.isWalking || p.isRunning || p.isSwimming);
	}

	// The label shows the frame rate of each half second, whatever the time scale.
	[Theory]
	[InlineData(1f / 60f, 1f, "FPS = 60.00")]
	[InlineData(1f / 30f, 0.5f, "FPS = 30.00")]
	public void FpsLabelShowsTheFrameRate(float frame, float timeScale, string text)
	{
		var label = Make<Text>();
		label.gameObject.AddComponent<CSharpFPS>();
		Time.timeScale = timeScale;
		Run(1.2f, frame);
		Assert.Equal(text, label.text);
	}

	[Fact]
	public void ParticleEffectsEndThemselves()
	{
		var own = Make<ParticleSystem>("Explosion");
		own.gameObject.AddComponent<DestroyParticles>();
		var parent = new GameObject("Splash");
		var child = Make<ParticleSystem>("Drops");
		child.transform.SetParent(parent.transform);
		child.gameObject.AddComponent<DestroyChildParticles>();
		var looping = Make<ParticleSystem>("Success");
		looping.loop = true;
		looping.gameObject.AddComponent<StopParticles>();
		Run(2.9f);
		Assert.True(own && parent && looping.isPlaying);
		Run(0.2f);
		Assert.False(looping.isPlaying);
		Run(2f);
		Assert.False(own);
		Assert.False(parent);
	}

	// Spins and drifts in degrees or units a second; the effect spin goes either way at random.
	[Fact]
	public void SpinsAndDriftsRunAtTheirRates()
	{
		var spin = Make<RotateBehaviour>();
		spin.RotationAmount = new Vector3(0, 90, 0);
		var drift = Make<TranslateObject>();
		drift.speed = new Vector3(0, 0, 2);
		var mark = Make<ExclamationMarkController>();
		var effect = Make<RotateEffect>();
		Run(1);
		Assert.Equal(90, spin.transform.eulerAngles.y, 1);
		Assert.Equal(2, drift.transform.position.z, 2);
		Assert.Equal(20, mark.transform.eulerAngles.y, 1);
		float z = effect.transform.eulerAngles.z;
		Assert.True(Mathf.Abs(z - 60) < 1 || Mathf.Abs(z - 300) < 1, "z " + z);
	}

	// The bob moves down, then up; leaving the player's detection sphere stops it after the running step.
	[Fact]
	public void BobbingGoesDownThenUpAndStopsWhenThePlayerLeaves()
	{
		var bob = Make<IdleTransformation>("SeaCreature");
		bob.gameObject.AddComponent<BoxCollider>();
		Run(2.8f);
		Assert.True(bob.transform.position.y < -2.5f);
		Run(1f);
		float low = bob.transform.position.y;
		Run(1f);
		Assert.True(bob.transform.position.y > low);
		var sphere = new GameObject("Sphere") { tag = "PlayerDetectionSphere" };
		sphere.AddComponent<BoxCollider>().isTrigger = true;
		StandIn.BeginContact(sphere, bob.gameObject);
		StandIn.EndContact(sphere, bob.gameObject);
		Run(5.1f);
		float rest = bob.transform.position.y;
		Run(3f);
		Assert.Equal(rest, bob.transform.position.y);
	}

	// The level-complete fade grows to opaque in about a second, then removes the LevelComplete popup.
	[Fact]
	public void LevelCompleteFadeFadesInThenRemovesThePopup()
	{
		var popup = new GameObject("LevelComplete") { tag = "LevelComplete" };
		var group = Make<CanvasGroup>("Fade");
		group.gameObject.AddComponent<LevelCompleteFade>();
		Run(0.5f);
		Assert.InRange(group.alpha, 0.2f, 0.5f);
		Run(1f);
		Assert.Equal(1f, group.alpha);
		Assert.False(popup);
	}

	// Menu panels slide in from y 1 at start, except the animal description panel, and slide out to y 3.
	[Theory]
	[InlineData("Panel", 1f)]
	[InlineData("AnimalDescriptionPanel", 0f)]
	public void MenuPanelSlidesInUnlessItIsTheDescription(string name, float startY)
	{
		var panel = Make<AnimationDown>(name);
		StandIn.Frame(0.001f);
		Assert.Equal(startY, panel.transform.position.y, 2);
		Run(2.1f);
		Assert.Equal(0f, panel.transform.position.y, 2);
		panel.CloseAnimate();
		Run(2.1f);
		Assert.Equal(3f, panel.transform.position.y, 2);
	}

	[Fact]
	public void ConfigSignsInAndSendsTheBestMassacreScore()
	{
		var config = Make<Config>();
		int signIns = Social.AuthenticateCalls;
		StandIn.Frame(0.02f);
		Assert.Equal(signIns + 1, Social.AuthenticateCalls);
		Assert.False(UserPrefs.isGoogleSignedIn);
		UserPrefs.leaderboardKills = 1800;
		config.UpdateScore();
		Assert.Equal(new System.Collections.Generic.KeyValuePair<string, long>(Constants.LEADERBOARD_ID, 1800), Social.ReportedScores[Social.ReportedScores.Count - 1]);
	}
}
