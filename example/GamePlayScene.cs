// The GamePlayScene builder (build index 1) and the prefabs only gameplay loads: just the objects,
// names, tags, components, children and inspector fields the gameplay scripts look up; art is blank.
// Contact names for `touch A B`: Player, Mouth (the bite trigger), PlayerDetectionSphere, NPCRange,
// LandProbe, Land, Water, Water1, Person (Person2..Person15), Deer (Deer2..Deer12), Swimmer, JetSki,
// JetSkiRider, Boat, JellyFish, Girl, Woman, Man, SeaHorse, HumpbackWhale, TropicalFishGroup, SeaShell, CameraBody,
// Terrain.
using System.Collections.Generic;
using RAIN.Core;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds the gameplay scene and every prefab gameplay loads, each from code. Register pairs the
/// scene name and build index, and each resource path, with a builder. Scene builds in a fixed
/// order: the waypoint and spawn-point parents, the player, then the HUD, which needs the player's
/// PlayerController and ArrowController and hands back the joystick and buttons PauseResume is
/// given. After those come the camera, the Manager object that holds the points, then ground, prey
/// and other characters. Small helpers (Points, Ground, Trigger, Character, Rig) give each kind of
/// object the same shape. Each prefab builder returns a new root object per call.
/// </summary>
public static class GamePlayScene
{
	public static void Register()
	{
		StandIn.RegisterScene("GamePlayScene", 1, Scene);
		StandIn.RegisterPrefab("Effects/BloodSplat", BloodSplat);
		StandIn.RegisterPrefab("Effects/FireBallExplosion", () => Effect("FireBallExplosion"));
		StandIn.RegisterPrefab("Effects/ThunderBallExplosion", ThunderBallExplosion);
		StandIn.RegisterPrefab("Effects/FireBall", () => SpellBall<FireBallController>("FireBall"));
		StandIn.RegisterPrefab("Effects/ThunderBall", () => SpellBall<ThunderBallController>("ThunderBall"));
		// The boat prop is only a kinematic Rigidbody, so it never falls on its own.
		StandIn.RegisterPrefab("Props/wood_animation_for_boat_ 1", () => { var g = Build.Obj("wood_animation_for_boat_ 1"); Build.Add<Rigidbody>(g).isKinematic = true; return g; });
		// The joystick prefab carries its own name as its tag.
		StandIn.RegisterPrefab("Single Joystick", () => { var g = Build.Obj("Single Joystick", null, "Single Joystick"); Build.Add<Image>(g); return g; });
		StandIn.RegisterPrefab("uGUIMenus/FeedPlayer", FeedPlayer);
		StandIn.RegisterPrefab("uGUIMenus/MissionObjectivePopUp", MissionPopUp);
		StandIn.RegisterPrefab("uGUIMenus/LevelExit", LevelExit);
		StandIn.RegisterPrefab("uGUIMenus/LevelComplete", LevelComplete);
		StandIn.RegisterPrefab("uGUIMenus/LevelFail", LevelFail);
		StandIn.RegisterPrefab("uGUIMenus/LockedLevelSkip", LockedLevelSkipPopup);
		// SubMenuPopup's params list gives the button names, so LevelUnlockEpisode below gets a
		// popup with its click handler and no buttons.
		StandIn.RegisterPrefab("uGUIMenus/LevelSkip", () => SubMenuPopup("LevelSkip", "btn_Skip", "btn_Close"));
		StandIn.RegisterPrefab("uGUIMenus/UnlockAllLevels", () => SubMenuPopup("UnlockAllLevels", "btn_Unlock", "btn_Close"));
		StandIn.RegisterPrefab("uGUIMenus/LevelUnlockEpisode", () => SubMenuPopup("LevelUnlockEpisode"));
		StandIn.RegisterPrefab("uGUIMenus/BuyMoreSpell", BuyMoreSpell);
	}

	// ---- the scene ----
	static void Scene()
	{
		// Waypoints and spawn points (Refrences and PlayerSpawnManager read them in Awake), the player, the HUD, the rest.
		var running = Points("RunningPoints", 4, new Vector3(10, 0, 10));
		// Each point set is laid out by Points with 3 units between points, so AnimalRunningPoints
		// holds (-10,0,10), (-7,0,10), (-4,0,10) and (-1,0,10).
		var animalRunning = Points("AnimalRunningPoints", 4, new Vector3(-10, 0, 10));
		var jetSkiPoints = Points("JetSkiMovePoints", 4, new Vector3(0, 0, 30));
		// One spawn point per level of an episode, copied into
		// PlayerSpawnManager.CrocodilePositionPerLevel further down.
		var spawnPoints = Points("SpawnPoints", Constants.levelsPerEpisode, new Vector3(0, 0, 0));

		var player = Player();
		// The player must exist first: Hud binds the spell buttons to its PlayerController and
		// looks up its ArrowController for the hint button.
		Hud(player.GetComponent<PlayerController>(), out EasyMobileJoystick joystick, out GameObject btnRun, out GameObject btnPause, out GameObject btnCamera);

		var cam = Build.Obj("Main Camera", null, "MainCamera");
		cam.transform.position = new Vector3(0, 3, -7);
		// The Camera starts at (0,3,-7), the same place as the player's EmptyBody child while the
		// player stands at the origin.
		Build.Add<Camera>(cam);
		Build.Add<SmoothFollow>(cam);
		Build.Add<GameOverManager>(cam);
		Build.Add<Radar>(cam);
		Build.Add<UnderWater>(cam);
		Build.Add<ParticleSystem>(Build.Obj("Bubbles", cam));
		// The camera body's trigger eases it to the raised pose while it overlaps the Terrain.
		var camBody = Trigger("CameraBody", cam);
		var camCollision = Build.Add<CameraCollisionController>(camBody);
		camCollision.cameraBodyTransform = camBody.transform;
		camCollision.cameraBodyUpTranform = Build.Obj("CameraBodyUp", cam).transform;
		// CameraBodyUp is a child of the camera, so this pose is 2 up and 1 forward of the camera
		// itself.
		camCollision.cameraBodyUpTranform.localPosition = new Vector3(0, 2, 1);

		var manager = Build.Obj("Manager", null, "Manager");
		var refs = Build.Add<Refrences>(manager);
		refs.RunningPointsParent = running.transform;
		refs.AnimalRunningPointsParent = animalRunning.transform;
		refs.JetSkiMovePointsParent = jetSkiPoints.transform;
		var spawn = Build.Add<PlayerSpawnManager>(manager);
		spawn.Parent = spawnPoints.transform;
		// Sized from the spawn parent's child count and filled in child order, so index i is the
		// point named SpawnPoints plus i.
		spawn.CrocodilePositionPerLevel = new Transform[spawnPoints.transform.childCount];
		for (int i = 0; i < spawn.CrocodilePositionPerLevel.Length; i++) spawn.CrocodilePositionPerLevel[i] = spawnPoints.transform.GetChild(i);
		var pause = Build.Add<PauseResume>(manager);
		// PauseResume gets the three HUD buttons and the joystick that Hud returned through its
		// out parameters.
		pause.btn_run = btnRun;
		pause.btn_pause = btnPause;
		pause.btn_Camera = btnCamera;
		pause.joyStick = joystick;
		Build.Add<CameraPositionController>(manager);
		Build.Add<MissionObjective>(manager);
		Build.Add<NPCManager>(manager);
		Build.Add<Config>(Build.Obj("Config"));

		// Ground: land, sea, and "Water1" (the water's edge: touching it starts the dive, PlayerCollisionController).
		Ground("Land", new Vector3(0, -1, 0), new Vector3(100, 1, 100));
		// Ground tags each object with its own name, so Land, Water and Terrain can be found by
		// name or by tag.
		Ground("Water", new Vector3(0, -3, 60), new Vector3(100, 1, 40));
		var water1 = Build.Obj("Water1", null, "Water1");
		water1.transform.position = new Vector3(0, -2, 40);
		// Water1 keeps a MeshCollider with no mesh of its own here; a touch reaches it by name.
		Build.Add<MeshCollider>(water1);
		var probe = Build.Obj("LandProbe");
		// The probe is a kinematic trigger, so it reports overlaps without being pushed by
		// physics.
		Build.Add<BoxCollider>(probe).isTrigger = true;
		Build.Add<Rigidbody>(probe).isKinematic = true;
		Build.Add<PlayerGroundSeaController>(probe);
		Ground("Terrain", new Vector3(-40, 0, 0), new Vector3(20, 10, 20));
		// The 3D text NPCDetectionManager hides; fadeOutText keeps its material colour.
		var text = Build.Obj("text", Build.Obj("Dynamic Objects"));
		// The text gets the Blank material so fadeOutText has a colour to keep.
		Build.Add<MeshRenderer>(text).sharedMaterial = Build.Mat();
		Build.Add<fadeOutText>(text);

		// Prey and the other characters, all within NPCManager's 150 units of the spawn points: enough
		// people and animals for the largest target of a level (15 and 12). "Person", "Person2", ...
		// Land prey: the body collider is their own trigger (HumanBehaviour/AnimalBehaviour.OnTriggerEnter).
		for (int i = 1; i <= 15; i++)
		{
			// The first person is plain "Person", then "Person2" to "Person15", lined up at x from
			// 6 to 20, z 5, tagged Enemy.
			var person = Character(i == 1 ? "Person" : "Person" + i, "Enemy", new Vector3(5 + i, 0, 5));
			person.GetComponent<BoxCollider>().isTrigger = true;
			Build.Add<HumanBehaviour>(person);
			// Rig adds the "AI" child with the person's AIRig.
			Rig(person);
			// Runs by default; caught, the grab (as long as a catch, 3.2 s) ends in RandomGrab, which drops it from the jaw.
			Build.Add<DeAttachParent>(person);
			var anim = person.GetComponent<Animator>();
			anim.AddState("Run", new RunForNPC());
			var grab = anim.AddState("Death");
			// The grab state lasts 3.2 s, then moves on to RandomGrab.
			grab.length = 3.2f;
			grab.next = "RandomGrab";
			anim.AddState("RandomGrab", new RandomGrab());
			anim.AddTransition("Death", "Death");
			// Each person carries its own Hint child, tagged Hud, for the hint arrow to point at.
			Build.Obj("Hint", person, "Hud");
			// A trigger child in front of the person, separate from the body trigger.
			Trigger("FrontCollider", person).AddComponent<HumanBehaviourChangePathFrontColliderTrigger>();
		}
		for (int i = 1; i <= 12; i++)
		{
			// Deer run from x -6 to -17, tagged Animal, mirroring the people.
			var deer = Character(i == 1 ? "Deer" : "Deer" + i, "Animal", new Vector3(-5 - i, 0, 5));
			deer.GetComponent<BoxCollider>().isTrigger = true;
			Build.Add<AnimalBehaviour>(deer);
			Rig(deer);
			deer.GetComponent<Animator>().AddState("Walk", new WalkForNPC());
			Trigger("FrontCollider", deer).AddComponent<AnimalBehaviourFrontCollider>();
		}

		var swimmer = Character("Swimmer", "Enemy", new Vector3(0, -3, 55));
		// The AIRig returned by Rig is stored in StartSwimming.Rig, so the swimmer's AI child and
		// its script share one rig.
		Build.Add<StartSwimming>(swimmer).Rig = Rig(swimmer);
		Build.Add<CheckCollision>(swimmer);
		Trigger("ChangePathTrigger", swimmer).AddComponent<SwimChangePathTriggerCollider>();

		// The jet ski is untagged; only its rider is an Enemy.
		var jetSki = Character("JetSki", null, new Vector3(0, -3, 30));
		var jetSkiMove = Build.Add<Jet_Ski_Move>(jetSki);
		Rig(jetSki);
		var rider = Character("JetSkiRider", "Enemy", jetSki.transform.position, jetSki);
		// The rider starts with a kinematic body, no collider, swimming off and its AI child
		// inactive, all under the jet ski at its position.
		rider.GetComponent<Rigidbody>().isKinematic = true;
		rider.GetComponent<BoxCollider>().enabled = false;
		var riderSwim = Build.Add<StartSwimming>(rider);
		riderSwim.enabled = false;
		var riderAI = Build.Obj("AI", rider);
		// The AI child is built here rather than through Rig so it can be switched off after the
		// rig is added; the same AIRig goes to StartSwimming and JetSkyCharacter.
		riderSwim.Rig = Build.Add<AIRig>(riderAI);
		riderAI.SetActive(false);
		var riderChar = Build.Add<JetSkyCharacter>(rider);
		riderChar.Anim = rider.GetComponent<Animator>();
		riderChar.Rig = riderSwim.Rig;
		Build.Add<Jet_Ski_Swimmer_Collider_Change>(rider);
		jetSkiMove.CharacterChild = rider;
		// Jet_Ski_Move is handed the rider and its inactive AI child.
		jetSkiMove.CharacterAI = riderAI;

		var boat = Build.Obj("Boat");
		boat.transform.position = new Vector3(10, -3, 50);
		// Unlike the rider, the boat has a non-kinematic Rigidbody and a solid collider.
		Build.Add<Rigidbody>(boat);
		Build.Add<BoxCollider>(boat);
		Build.Add<PlayerTriggersWithBoat>(boat);
		Build.Add<IdleTransformation>(boat);
		// The marker above the boat is tagged SinkBoatExclamationMark.
		Build.Add<ExclamationMarkController>(Build.Obj("ExclamationMark", boat, "SinkBoatExclamationMark"));

		Build.Add<GirlController>(Character("Girl", null, new Vector3(8, 0, -5)));
		Build.Add<WomanController>(Character("Woman", null, new Vector3(-8, 0, -5)));
		var man = Character("Man", null, new Vector3(12, 0, -5));
		Build.Add<ManController>(man);
		// The Man alone gets RagdollScript and StairDismount on top of his controller.
		Build.Add<RagdollScript>(man);
		Build.Add<StairDismount>(man);
		Build.Add<SeaHorseController>(Character("SeaHorse", null, new Vector3(-20, -5, 60)));
		Build.Add<HumpbackWhaleController>(Character("HumpbackWhale", null, new Vector3(20, -5, 60)));
		// The shell's body is its own trigger: it closes when the player touches it (SeaShellController.OnTriggerEnter).
		var shell = Character("SeaShell", null, new Vector3(-15, -6, 45));
		shell.GetComponent<BoxCollider>().isTrigger = true;
		Build.Add<SeaShellController>(shell);
		// Fish groups have no Animator (NPCManager skips it by this name).
		var fish = Build.Obj("TropicalFishGroup");
		// The fish group is a plain object with body and collider but no Animator, built apart
		// from Character.
		fish.transform.position = new Vector3(0, -5, 70);
		Build.Add<Rigidbody>(fish);
		Build.Add<BoxCollider>(fish);
		Build.Add<TropicalfishController>(fish);
		Build.Add<PerformanceOptimization>(fish);
		// The jellyfish is the NPCEnemy the spells hit (they act on "Enemy" objects carrying NPCEnemy).
		Build.Add<JellyFishController>(Character("JellyFish", "Enemy", new Vector3(-10, -5, 50)));
	}

	// A parent holding `count` empty points in a row from `origin`.
	static GameObject Points(string name, int count, Vector3 origin)
	{
		var parent = Build.Obj(name);
		// Point i is named name plus i and sits i*3 along x from origin; with count 0 only the
		// empty parent is made.
		for (int i = 0; i < count; i++) Build.Obj(name + i, parent).transform.position = origin + new Vector3(i * 3, 0, 0);
		return parent;
	}

	static void Ground(string name, Vector3 pos, Vector3 size)
	{
		var g = Build.Obj(name, null, name);
		g.transform.position = pos;
		// The collider is centred on the object, so Land spans x and z from -50 to 50 and Water z
		// from 40 to 80.
		Build.Add<BoxCollider>(g).size = size;
	}

	static GameObject Trigger(string name, GameObject parent, string tag = null)
	{
		var g = Build.Obj(name, parent, tag);
		// A trigger child: a BoxCollider set to isTrigger under parent, with an optional tag.
		Build.Add<BoxCollider>(g).isTrigger = true;
		return g;
	}

	// A character body: Rigidbody, BoxCollider and Animator, as the NPC scripts fetch them.
	static GameObject Character(string name, string tag, Vector3 pos, GameObject parent = null)
	{
		// A null tag leaves the character untagged; a parent makes it a child, as the jet ski
		// rider is.
		var g = Build.Obj(name, parent, tag);
		g.transform.position = pos;
		Build.Add<Rigidbody>(g);
		Build.Add<BoxCollider>(g);
		Build.Add<Animator>(g);
		return g;
	}

	// The AI child carrying the character's AIRig.
	static AIRig Rig(GameObject character) { return Build.Add<AIRig>(Build.Obj("AI", character)); }

	static GameObject Player()
	{
		var p = Build.Obj("Player", null, "Player");
		// The CharacterController's centre is raised half a unit and pushed 0.2 forward.
		Build.Add<CharacterController>(p).center = new Vector3(0, 0.5f, 0.2f);
		Build.Add<Rigidbody>(p);
		Build.Add<BoxCollider>(p);
		PlayerAnimator(Build.Add<Animator>(p));
		var pc = Build.Add<PlayerController>(p);
		var coll = Build.Add<PlayerCollisionController>(p);
		Build.Add<CameraDistanceController>(p);
		Build.Add<AnimationEventExceptionHandler>(p);
		// The Mouth trigger is the bite area, carrying NPCDetectionManager.
		Build.Add<NPCDetectionManager>(Trigger("Mouth", p));
		pc.jaw = Build.Obj("Jaw", p);
		// The scale effect starts inactive.
		pc.scaleEffect = Build.Off("ScaleEffect", p);
		Build.Obj("Water Fountain Mod", p);
		// Build.Set writes each ParticleSystem into the PlayerCollisionController member of the
		// same name, private or not, and throws MissingMemberException if a name is not found.
		foreach (var f in new[] { "frontLeft", "frontRight", "rearLeft", "rearRight" })
			Build.Set(coll, f, Build.Add<ParticleSystem>(Build.Obj(f, p)));
		Build.Obj("SpellCastBody", p).transform.localPosition = new Vector3(0, 1, 1);
		Build.Obj("EmptyBody", p).transform.localPosition = new Vector3(0, 3, -7);
		Build.Obj("FrontCameraPos", p).transform.localPosition = new Vector3(0, 2, 4);
		Build.Obj("NPCPositionOnGrabAnimation", p);
		// Both sphere triggers are tagged, PlayerDetectionSphere and EnableDisable, as well as
		// named.
		Build.Add<TutorialTrigger>(Trigger("PlayerDetectionSphere", p, "PlayerDetectionSphere"));
		Build.Add<NPCDisableEnableInSpecificRange>(Trigger("NPCRange", p, "EnableDisable"));
		Build.Add<ArrowController>(Build.Obj("HintArrow", p));
		return p;
	}

	// The player's animator controller: the states whose StateMachineBehaviours clear the one-shot flags.
	static void PlayerAnimator(Animator a)
	{
		a.AddState("Idle", new Idle());
		a.AddState("Death", new Death());
		var bite = a.AddState("Bite", new BiteFalse());
		var biteLow = a.AddState("BiteLow", new BiteLow());
		var hit = a.AddState("GetHit");
		// Bite, BiteLow and GetHit each last 0.5 s and then return to Idle.
		foreach (var s in new[] { bite, biteLow, hit }) { s.length = 0.5f; s.next = "Idle"; }
		a.AddState("Swim", new Swim());
		a.AddState("Run", new setRunTrue());
		a.AddState("Walk", new Walk());
		// Every state but Idle also gets a transition to itself.
		foreach (var s in new[] { "Death", "Bite", "BiteLow", "GetHit", "Swim", "Run", "Walk" }) a.AddTransition(s, s);
	}

	static void Hud(PlayerController player, out EasyMobileJoystick joystick, out GameObject btnRun, out GameObject btnPause, out GameObject btnCamera)
	{
		// Hint targets are tagged "Hud" too (ArrowController); the HUD sits where a screen canvas would.
		var hud = Build.Obj("Hud", null, "Hud");
		hud.transform.position = new Vector3(640, 360, 0);
		var e = Build.Add<EventHandler>(hud);
		Build.Add<JoyStickInsantiate>(hud);
		e.LevelTypeHuman = Build.Spr("LevelTypeHuman");
		e.LevelTypeAnimal = Build.Spr("LevelTypeAnimal");
		e.LoadingImage = Build.Img("LoadingImage", hud).gameObject;
		// The loading image starts hidden.
		e.LoadingImage.SetActive(false);
		// The prey count label is a child of its background image, not of the HUD directly.
		e.preyCountLabel = Build.Label("lbl_PreyCount", Build.Img("bg_PreyCount", hud).gameObject);
		Build.Add<CSharpFPS>(Build.Label("lbl_FPS", hud).gameObject);
		var runBar = Build.UI("RunBar", hud);
		e.runBar = Build.Img("img_RunBar", runBar);
		var health = Build.Obj("HealthBar", hud);
		e.playerHealthPanel = Build.Add<CanvasGroup>(health);
		e.playerHealthBar = Build.Img("img_HealthBar", health);
		var massacre = Build.Img("MassacreTimer", hud).gameObject;
		// The massacre timer label starts at "120".
		e.massacreModeTimerText = Build.Label("lbl_MassacreTimer", massacre, "120");
		var size = Build.Btn("btn_Size", hud, () => e.ButtonSize());
		Build.Add<CanvasGroup>(size);
		e.increaseTimerFillBar = Build.Img("img_SizeBar", size);
		btnRun = Build.Btn("btn_run", hud, () => e.OnRunBtnClick());
		btnPause = Build.Btn("btn_pause", hud, () => e.OnPauseClick());
		btnCamera = Build.Btn("btn_Camera", hud, () => e.OnCameraBtnClick());
		// Host.Pressable refuses a click under a CanvasGroup that is not interactable or does not
		// block raycasts, so these groups let the game disable the buttons.
		foreach (var b in new[] { btnRun, btnPause, btnCamera }) Build.Add<CanvasGroup>(b);
		// A click is a single event, so the attack button presses and releases in one go.
		Build.Btn("btn_Attack", hud, () => { e.OnAttackDown(); e.OnAttackUp(); });
		// Each spell counter label sits inside its button; the buttons call SpellAttack with the
		// fire or thunder spell ID.
		e.fireSpellCounter = Build.Label("lbl_FireSpellCount", Build.Btn("btn_FireSpell", hud, () => player.SpellAttack(Constants.FIRE_SPELL_ID)));
		e.thunderSpellCounter = Build.Label("lbl_ThunderSpellCount", Build.Btn("btn_ThunderSpell", hud, () => player.SpellAttack(Constants.THUNDER_SPELL_ID)));
		// EnableHintArrow is bound once here, so the player's HintArrow must exist before Hud
		// runs.
		var hint = Build.Btn("btn_Hint", hud, player.GetComponentInChildren<ArrowController>().EnableHintArrow);
		Build.Add<CanvasGroup>(hint);
		Build.Add<HintBtnScript>(hint);
		// The hint count is written from UserPrefs.hints when the HUD is built; the label is also
		// tagged lbl_HintCount.
		Build.Label("lbl_HintCount", hint, UserPrefs.hints.ToString(), "lbl_HintCount");
		// The buy-more-hints panel: each button carries its own HintMenuListener, which acts by the button's name.
		var buyHints = Build.Obj("BuyMoreHint", hud, "BuyMoreHint");
		// Build.Btn<T> adds the listener to the button itself, so each listener sees its own
		// button.
		foreach (var n in new[] { "btn_Buy", "btn_No" }) Build.Btn<HintMenuListener>(n, buyHints, l => l.BtnOnClick());
		Build.Label("lbl_ChaseToKill", Build.Img("ChaseToKill", hud).gameObject);
		Build.Img("JoystickPopup", hud);
		// The joystick out parameter is assigned last, from the tagged Joystick image.
		joystick = Build.Add<EasyMobileJoystick>(Build.Img("Joystick", hud, "Joystick").gameObject);
	}

	// ---- prefabs ----
	static GameObject BuyMoreSpell()
	{
		var g = Build.Obj("BuyMoreSpell", null, "BuyMoreSpell");
		var c = Build.Add<SpellMenuController>(g);
		c.spellName = Build.Label("lbl_SpellName", g);
		c.spellCurrencyCost = Build.Label("lbl_SpellCost", g);
		Build.Btn("btn_BuySpell", g, () => c.onBuyClick());
		// Both buttons call the SpellMenuController that sits on the popup root.
		Build.Btn("btn_CancelSpell", g, () => c.onCancelClick());
		return g;
	}

	static GameObject Effect(string name)
	{
		var g = Build.Obj(name);
		Build.Add<ParticleSystem>(g);
		// A particle system with DestroyParticles, shared by FireBallExplosion and BloodSplat.
		Build.Add<DestroyParticles>(g);
		return g;
	}

	// Blood that stops after 3 s, with the kill's score text rising over it.
	static GameObject BloodSplat()
	{
		var g = Effect("BloodSplat");
		Build.Add<StopParticles>(g);
		var score = Build.Obj("ScoreText", g);
		Build.Add<TextMesh>(score);
		// The score text is a TextMesh child, so it moves with the blood effect.
		Build.Add<ScoreTextScript>(score);
		return g;
	}

	// Spinning sparks that remove the explosion when they end.
	static GameObject ThunderBallExplosion()
	{
		var g = Build.Obj("ThunderBallExplosion");
		var sparks = Build.Obj("Sparks", g);
		Build.Add<ParticleSystem>(sparks);
		Build.Add<DestroyChildParticles>(sparks);
		Build.Add<RotateEffect>(sparks);
		return g;
	}

	static GameObject SpellBall<T>(string name) where T : Spell
	{
		var g = Build.Obj(name);
		Build.Add<ParticleSystem>(g);
		Build.Add<BoxCollider>(g).isTrigger = true;
		// A kinematic trigger body that carries the spell script T, which must derive from Spell.
		Build.Add<Rigidbody>(g).isKinematic = true;
		Build.Add<T>(g);
		return g;
	}

	static GameObject FeedPlayer()
	{
		var g = Build.Obj("FeedPlayer", null, "FeedPlayer");
		Build.Add<CanvasGroup>(g);
		Build.Add<FeedPlayerController>(g);
		return g;
	}

	static GameObject MissionPopUp()
	{
		var g = Build.Obj("MissionObjectivePopUp");
		Build.Add<CanvasGroup>(g);
		// The controller is handed the label it writes the objective into.
		Build.Add<MissionObjectiveController>(g).mission_objective_text = Build.Label("lbl_MissionObjective", g);
		return g;
	}

	// The pause popup: each button carries its own LevelExitListener, which acts by the button's name.
	static GameObject LevelExit()
	{
		var g = Build.Obj("LevelExit", null, "LevelExit");
		foreach (var n in new[] { "btn_Resume", "btn_Restart", "btn_Home", "btn_Cancel" }) Build.Btn<LevelExitListener>(n, g, l => l.BtnOnClick());
		return g;
	}

	static GameObject LevelComplete()
	{
		var g = Build.Obj("LevelComplete", null, "LevelComplete");
		var l = Build.Add<LevelCompleteListener>(g);
		// btnNext keeps the Button component, while btnLeaderboard keeps the button's GameObject,
		// as the field types take them.
		l.btnNext = Build.Btn("btn_Next", g, () => l.onNextBtnClick()).GetComponent<Button>();
		Build.Btn("btn_Retry", g, () => l.onRetryBtnClick());
		Build.Btn("btn_Home", g, () => l.onHomeBtnClick());
		l.btnLeaderboard = Build.Btn("btn_Leaderboard", g, () => l.LeaderBoard());
		l.levelCompleteTitle = Build.Img("LevelCompleteTitle", g).gameObject;
		// The title image carries PunchAnimation.
		Build.Add<PunchAnimation>(l.levelCompleteTitle);
		l.megaKillsText = Build.Label("lbl_MegaKills", g);
		return g;
	}

	static GameObject LevelFail()
	{
		var g = Build.Obj("LevelFail", null, "LevelFail");
		var l = Build.Add<LevelFailListener>(g);
		Build.Btn("btn_Home", g, () => l.onHomeBtnClick());
		Build.Btn("btn_Retry", g, () => l.onRetryBtnClick());
		Build.Btn("btn_Skip", g, () => l.onSkipBtnClick());
		Build.Btn("btn_Close", g, () => l.onCloseBtnClick());
		return g;
	}

	static GameObject LockedLevelSkipPopup()
	{
		var g = Build.Obj("LockedLevelSkip", null, "LockedLevelSkip");
		var l = Build.Add<LockedLevelSkip>(g);
		// Both buttons call the LockedLevelSkip on the popup root.
		Build.Btn("btn_Yes", g, () => l.onBtnYes());
		Build.Btn("btn_Cancel", g, () => l.OnBtnCancel());
		return g;
	}

	// A popup whose buttons go through OnClickHandlerScript to SubMenusListener, by button name.
	static GameObject SubMenuPopup(string name, params string[] buttons)
	{
		var g = Build.Obj(name, null, name);
		var h = Build.Add<OnClickHandlerScript>(g);
		// The Action<GameObject> overload of Btn passes each button's own GameObject to
		// OnClickHandlerScript.OnClick.
		foreach (var n in buttons) Build.Btn(n, g, b => h.OnClick(b));
		return g;
	}
}
