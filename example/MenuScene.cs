// MenuScene (build index 0) and the prefabs the menu side loads: the objects the menu scripts look up,
// art left blank.
using System;
using UnityEngine;
using UnityEngine.UI;
using static Build;

/// <summary>
/// Describes MenuScene and every menu-side prefab as builder methods, which Register hands out by
/// name. Scene then reads four of them back through Resources.Load by the same paths, so all
/// registrations must be made before Scene runs. Scene creates the managers first, then the camera,
/// the three menu players and the rigged menu characters. Bones, Slots, Shoes and Outfit make the
/// child paths and containers the outfit controllers look up. Each prefab builder returns a new
/// root carrying its listener, with its buttons already wired to that listener.
/// </summary>
public static class MenuScene
{
	/// <summary>
	/// Each call passes the builder method itself rather than its result, so registering builds
	/// nothing. StoreMenu is registered under two paths, so either path gives the same layout.
	/// </summary>
	public static void Register()
	{
		StandIn.RegisterScene("MenuScene", 0, Scene);
		StandIn.RegisterPrefab("uGUIMenus/MainMenu", MainMenu);
		StandIn.RegisterPrefab("uGUIMenus/PlayerSelectionMenu", PlayerSelectionMenu);
		StandIn.RegisterPrefab("uGUIMenus/LevelSelectionMenu", LevelSelectionMenu);
		StandIn.RegisterPrefab("uGUIMenus/Loading", Loading);
		StandIn.RegisterPrefab("uGUIMenus/StoreMenu", StoreMenu);
		StandIn.RegisterPrefab("Menus/StoreMenu", StoreMenu);
		StandIn.RegisterPrefab("uGUIMenus/BuyPopup", BuyPopup);
		StandIn.RegisterPrefab("uGUIMenus/LevelThankyou", LevelThankyou);
		StandIn.RegisterPrefab("uGUIMenus/LevelRateUs", LevelRateUs);
		StandIn.RegisterPrefab("uGUIMenus/LevelSettings", LevelSettings);
		StandIn.RegisterPrefab("uGUIMenus/LevelOutOfCoins", LevelOutOfCoins);
		StandIn.RegisterPrefab("uGUIMenus/MassacreModePopup", MassacreModePopup);
		StandIn.RegisterPrefab("Referrer", Referrer);
	}

	// ---- the scene ----
	static void Scene()
	{
		// Managers, each a singleton kept across scene loads (SingeltonBase); later copies remove themselves.
		var gm = Obj("GameManager");
		gm.AddComponent<GameManager>();
		GdprObjects(gm);
		SoundManagerObject();
		Obj("GAManager").AddComponent<GAManager>();
		SubMenuManagerObject();
		Obj("AdsManager").AddComponent<AdsManager>();
		var mm = Obj("MenuManager").AddComponent<MenuManager>();
		// The array holds the loaded prefab assets in this order: main, player selection, level
		// selection, loading. A path that Resources.Load cannot find leaves a null entry.
		mm.MenusArray = new[] { Load("uGUIMenus/MainMenu"), Load("uGUIMenus/PlayerSelectionMenu"), Load("uGUIMenus/LevelSelectionMenu"), Load("uGUIMenus/Loading") };
		Obj("OverallStartMainMenu").AddComponent<OverallStartMainMenu>();
		Obj("InitializeMermaidData").AddComponent<InitializeMermaidData>();
		Obj("Config").AddComponent<Config>();

		// Camera and the 3D scenery the menus move and dress.
		var cam = Obj("Main Camera", null, "MainCamera");
		cam.transform.position = new Vector3(0, 1.5f, -6);
		cam.AddComponent<Camera>();
		// The camera's TranslateObject has a drift of 0.1 along x but starts disabled, so the
		// camera stays put until a script enables it.
		var camMove = cam.AddComponent<TranslateObject>();
		camMove.speed = new Vector3(0.1f, 0, 0);
		camMove.enabled = false;
		cam.AddComponent<PlayerSelectionCamera>();
		cam.AddComponent<MainMenuCameraController>();
		Obj("pos1").transform.position = new Vector3(0, 1.2f, -1);
		// Position01 sits exactly at the camera's starting point (0, 1.5, -6); pos1 is a second
		// point closer in, at z = -1.
		Obj("Position01").transform.position = new Vector3(0, 1.5f, -6);

		var players = Obj("MenuPlayers");
		for (int i = 0; i < 3; i++)
		{
			var cat = Obj("MenuPlayer" + (i + 1), players, "Player");
			// Only MenuPlayer1 is placed in front, at (0, 0.7, 1.8); MenuPlayer2 and MenuPlayer3
			// are parked far off at (100, 100, 100).
			cat.transform.position = i == 0 ? new Vector3(0, 0.7f, 1.8f) : new Vector3(100, 100, 100);
			cat.AddComponent<BoxCollider>();
			cat.AddComponent<CatRotateScript>();
			Outfit(cat);
		}

		var player = Obj("MainMenuPlayer");
		player.AddComponent<Animator>();
		var walk = player.AddComponent<TranslateObject>();
		walk.speed = new Vector3(0, 0, 0.5f);
		// Like the camera, the walk is set (0.5 along z) but left disabled.
		walk.enabled = false;
		player.AddComponent<MainMenuPlayerController>();
		PlayerBody(player);
		// The four-footed rig FlufflyCatOutfitController dresses: hat and glasses on the head, shoes on each foot.
		const string pelvis = "Bip01/Bip01 Pelvis/", neck = pelvis + "Bip01 Spine/Bip01 Spine1/Bip01 Neck/";
		Slots(Bones(player, neck + "Bip01 Head"));
		// Side "L" gives ShoesRL under the Bip01 L Foot chain and ShoesFL under the Bip01 L Hand
		// chain; "R" gives ShoesRR and ShoesFR. Bones reuses existing bones, so all four chains
		// share one Bip01/Bip01 Pelvis branch.
		foreach (var side in new[] { "L", "R" })
		{
			Shoes(Bones(player, pelvis + $"Bip01 {side} Thigh/Bip01 {side} Calf/Bip01 {side} HorseLink/Bip01 {side} Foot"), "R" + side);
			Shoes(Bones(player, neck + $"Bip01 {side} Clavicle/Bip01 {side} UpperArm/Bip01 {side} Forearm/Bip01 {side} Hand"), "F" + side);
		}
		player.AddComponent<FlufflyCatOutfitController>();

		var mermaid = Obj("MainMenuMermaid");
		mermaid.AddComponent<Animator>();
		// Unlike the player and camera, the mermaid's movement is left enabled: 0.3 along z plus a
		// rotation of 30 about y.
		mermaid.AddComponent<TranslateObject>().speed = new Vector3(0, 0, 0.3f);
		mermaid.AddComponent<RotateBehaviour>().RotationAmount = new Vector3(0, 30, 0);
		mermaid.AddComponent<MainMenuMermaidController>();
		Outfit(mermaid);

		var whale = Obj("MainMenuWhale");
		whale.AddComponent<MainMenuWhaleController>();
		// NormalCatOutfitController's head (Bip001 rig): hat and glasses only.
		Slots(Bones(whale, "Bip001/Bip001 Pelvis/Bip001 Spine/Bip001 Spine1/Bip001 Spine2/Bip001 Neck/Bip001 Neck1/Bip001 Head"));
		whale.AddComponent<NormalCatOutfitController>();
	}

	// The bones of a path under root, made where missing; returns the last.
	static GameObject Bones(GameObject root, string path)
	{
		// Child is given a single name with no slash, so it only searches direct children. Each
		// segment therefore reuses a bone of that name or makes one, and root moves down a level
		// each time. For example, "A/B" under X where X/A already exists reuses A and creates B
		// under it.
		foreach (var n in path.Split('/')) root = Child(root, n) ?? Obj(n, root);
		return root;
	}

	// A foot's shoe container ("Shoes" + foot) holding each shoe of OutfitManager's arrays, hidden.
	static void Shoes(GameObject footBone, string foot)
	{
		var shoes = Obj("Shoes" + foot, footBone);
		// For foot "RL", this makes CanvasRL, CloneRL, LeatherRL, MozaRL and SantaRL under
		// ShoesRL, each with its renderer off so that no shoe shows at first.
		foreach (var s in new[] { "Canvas", "Clone", "Leather", "Moza", "Santa" }) Obj(s + foot, shoes).AddComponent<MeshRenderer>().enabled = false;
	}

	static GameObject Load(string path) { return (GameObject)Resources.Load(path); }

	// Hat, glasses and hair slots of a menu character (CuteCatOutfitController / OutfitManager).
	static void Outfit(GameObject who)
	{
		// Slots must run before the Find calls below, since it makes the Hats and Glasses children
		// they return. Hair is made only here, so heads set up with Slots alone, such as the
		// whale's, have no hair container.
		var o = who.AddComponent<CuteCatOutfitController>();
		Slots(who);
		var hair = Obj("Hair", who);
		hair.AddComponent<MeshRenderer>();
		var h = hair.AddComponent<HairTextureHandler>();
		h.material1 = Mat("Hair1"); h.material2 = Mat("Hair2"); h.material3 = Mat("Hair3"); h.material4 = Mat("Hair4"); h.material5 = Mat("Hair5");
		o.hatContainer = who.transform.Find("Hats");
		o.glassesContainer = who.transform.Find("Glasses");
		o.hairContainer = hair.transform;
	}

	// The hat and glasses containers of OutfitManager under a head.
	static void Slots(GameObject head)
	{
		var hats = Obj("Hats", head);
		// Hat1 to Hat5, every renderer off.
		for (int i = 1; i <= 5; i++) Obj("Hat" + i, hats).AddComponent<MeshRenderer>().enabled = false;
		var glasses = Obj("Glasses", head);
		// Glasses1 has its renderer on itself, the others on their children.
		Obj("Glasses1", glasses).AddComponent<MeshRenderer>().enabled = false;
		// Each of Glasses2 to Glasses5 gets a child named Lens that carries the renderer.
		for (int i = 2; i <= 5; i++) Obj("Lens", Obj("Glasses" + i, glasses)).AddComponent<MeshRenderer>().enabled = false;
	}

	static void PlayerBody(GameObject player)
	{
		var body = Obj("Body", player);
		body.AddComponent<MeshRenderer>();
		var t = body.AddComponent<PlayerTextureHandler>();
		// The Body renderer gets no material here; the three materials are only handed to
		// PlayerTextureHandler.
		t.material1 = Mat("Player1"); t.material2 = Mat("Player2"); t.material3 = Mat("Player3");
	}

	// Music, effect, move and health sources; one blank clip per GameManager.SoundState.
	static void SoundManagerObject()
	{
		var go = Obj("SoundManager");
		var s = go.AddComponent<SoundManager>();
		s.musicSource = go.AddComponent<AudioSource>();
		s.effectSource = go.AddComponent<AudioSource>();
		s.moveSource = go.AddComponent<AudioSource>();
		s.healthSource = go.AddComponent<AudioSource>();
		var states = (GameManager.SoundState[])Enum.GetValues(typeof(GameManager.SoundState));
		// GetValues returns the values sorted by their numeric value. Entry i therefore matches
		// the i-th value in that order, and it equals the value itself only when the values run 0,
		// 1, 2 and so on. NONE keeps a null slot, and every other value gets a blank clip named
		// after it.
		s.soundClips = Array.ConvertAll(states, st => st == GameManager.SoundState.NONE ? null : new AudioClip(st.ToString(), 1));
		s.catClips = new[] { new AudioClip("Meow", 1) };
		s.runClip = new AudioClip("Run", 1);
		s.swimClip = new AudioClip("Swim", 1);
		s.healthClip = new AudioClip("HealthLow", 1);
	}

	// The popup backdrop is a child of the persistent SubMenuManager.
	static void SubMenuManagerObject()
	{
		var go = Obj("SubMenuManager");
		go.AddComponent<SubMenuManager>().background = Img("PopupBackground", go).gameObject;
	}

	// GDPRManager and its consent popup (hidden until the lookup says Europe). They share the GameManager's
	// object, which SingeltonBase keeps across scene loads, so the consent panel is there in gameplay too.
	static void GdprObjects(GameObject host)
	{
		var g = host.AddComponent<GDPRManager>();
		// baseApi is only overwritten when GDPR_LOOKUP_URL was set before Host.Start read it;
		// otherwise the component keeps its own value.
		if (Host.GdprLookupUrl != null) g.baseApi = Host.GdprLookupUrl;
		// The popup is created inactive, inside a GDPRCanvas UI object that is itself a child of
		// host.
		var popup = Off("GDPRConsentPopup", UI("GDPRCanvas", host));
		var c = popup.AddComponent<GDPRConsentConfirmation>();
		// Both lambdas capture c, the GDPRConsentConfirmation on the popup, so the buttons answer
		// to that popup only.
		Btn("btn_Yes", popup, () => c.onYesBtnClick());
		Btn("btn_No", popup, () => c.onNoBtnClick());
		g.gdprPopup = popup;
	}

	// ---- menu screens (MenuManager.MenusArray and StartMenu) ----
	static GameObject MainMenu()
	{
		var root = UI("MainMenu", null, "MainMenu");
		Btn<MainMenuListener>("btn_PlayMM", root, l => l.BtnOnClick());
		// Play, Massacre Mode and Settings each get their own MainMenuListener and all call
		// BtnOnClick, so they differ only in their object's name. The Lock image becomes a child
		// of the Massacre Mode button.
		var massacre = Btn<MainMenuListener>("Massacre Mode", root, l => l.BtnOnClick());
		Img("Lock", massacre.gameObject);
		Btn<MainMenuListener>("btn_Settings", root, l => l.BtnOnClick());
		Btn<MainMenuListener>("btn_Facebook", root, l => l.ShowFacebook());
		Btn<MainMenuListener>("btn_Twitter", root, l => l.ShowTwitter());
		Btn<MainMenuListener>("btn_MoreGames", root, l => l.MoreGames());
		Btn<MainMenuListener>("btn_Leaderboard", root, l => l.LeaderBoard());
		return root;
	}

	static GameObject PlayerSelectionMenu()
	{
		var root = UI("PlayerSelectionMenu", null, "PlayerSelectionMenu");
		Label("lbl_Coins", root, "0", "lbl_CoinsSelectionMenu");
		Label("lbl_Gems", root, "0", "lbl_GemsSelectionMenu");

		// Character and outfit browsing (SelectionMenuHandler on each of its buttons).
		var handlers = new System.Collections.Generic.List<SelectionMenuHandler>();
		// sel makes a button with its own SelectionMenuHandler calling BtnOnClick, and records
		// that handler so the loop further down can give it the next and prev objects.
		Func<string, SelectionMenuHandler> sel = n => { var h = Btn<SelectionMenuHandler>(n, root, x => x.BtnOnClick()); handlers.Add(h); return h; };
		sel("btn_Back");
		Obj("rope", root).AddComponent<AnimationDown>();
		// A CanvasGroup matters to Host.Pressable: a button under a group that is not
		// interactable, or that does not block raycasts, cannot be clicked.
		sel("btn_Play").gameObject.AddComponent<CanvasGroup>();
		var buy = sel("btn_Buy").gameObject;
		buy.AddComponent<CanvasGroup>();
		foreach (var n in new[] { "Coins", "Gems", "CoinsAlone", "GemsAlone" })
		{
			// For "Coins", this creates a child Coins holding lbl_BuyCoins; the other three parts
			// follow the same pattern.
			var part = UI(n, buy);
			part.AddComponent<CanvasGroup>();
			Label("lbl_Buy" + n, part);
		}
		sel("btn_Store");
		sel("btn_Twitter");
		sel("rem_acc");
		// The arrows are built apart from sel because they call OnNextClick and OnPreviousClick.
		// They are added to handlers afterwards, so each also receives references to both arrows,
		// itself included.
		var next = Btn<SelectionMenuHandler>("next", root, x => x.OnNextClick());
		var prev = Btn<SelectionMenuHandler>("prev", root, x => x.OnPreviousClick());
		next.gameObject.AddComponent<CanvasGroup>();
		prev.gameObject.AddComponent<CanvasGroup>();
		handlers.Add(next); handlers.Add(prev);
		// The four tabs behave as one toggle group: turning one on turns the others off.
		var tabs = new[] { "btn_Cat", "btn_Hat", "btn_Glasses", "btn_Shoes" };
		var tabToggles = new Toggle[tabs.Length];
		for (int i = 0; i < tabs.Length; i++)
		{
			// Only btn_Cat starts on (i == 0). No handler is passed to Tgl; the listener is added
			// below instead.
			var t = Tgl(tabs[i], root, null, i == 0);
			var h = t.AddComponent<SelectionMenuHandler>();
			handlers.Add(h);
			tabToggles[i] = t.GetComponent<Toggle>();
			var me = tabToggles[i];
			me.onValueChanged.AddListener(on =>
			{
				// Turning the others off calls their listeners with false, and those return here
				// at once, so the loop never recurses. A Host click on a tab that is already on
				// just turns it off, without reaching onToggleClicked.
				if (!on) return;
				foreach (var other in tabToggles) if (other != me) other.isOn = false;
				h.onToggleClicked();
			});
		}
		// This runs after every handler is created, including the tab handlers.
		foreach (var h in handlers) { h.next = next.gameObject; h.prev = prev.gameObject; }

		// Outfit item toggles.
		var hats = Obj("HatsPanel", root).AddComponent<HatsToggleController>();
		// k copies i so each closure keeps its own index. The indices are zero-based: btn_Hat1
		// calls onToggleClicked(0) and btn_Hat5 calls onToggleClicked(4).
		for (int i = 0; i < 5; i++) { int k = i; Btn("btn_Hat" + (i + 1), hats.gameObject, () => hats.onToggleClicked(k)); }
		var glasses = Obj("GlassesPanel", root).AddComponent<GlassesToggleController>();
		for (int i = 0; i < 5; i++) { int k = i; Btn("btn_Glasses" + (i + 1), glasses.gameObject, () => glasses.onToggleClicked(k)); }
		var hair = Obj("HairPanel", root).AddComponent<HairToggleController>();
		// Four hair buttons, with indices 0 to 3.
		for (int i = 0; i < 4; i++) { int k = i; Btn("btn_Hair" + (i + 1), hair.gameObject, () => hair.onToggleClicked(k)); }

		// Player stats and unlock (PlayerSelectionListener).
		var unlock = Btn<PlayerSelectionListener>("btn_Unlock", root, x => { x.BtnOnClick(); UnlockPopup(); });
		unlock.gameObject.AddComponent<Canvas>();
		unlock.gameObject.AddComponent<CanvasGroup>();
		Label("lbl_WolfPrice", root, "", "lbl_WolfPrice");
		Label("lbl_WolfName", root, "", "WolfName");
		Label("lbl_WolfDescription", root, "", "lbl_WolfDescription");
		UI("Lock", root, "lock_SelectionMenu").AddComponent<CanvasGroup>();
		var attack = UI("AttackBarPanel", root);
		attack.AddComponent<AnimationRight>();
		var health = UI("HealthBarPanel", root);
		// Ten bars each, named _1 to _10. Attack bars go under AttackBarPanel and health bars
		// under HealthBarPanel.
		for (int i = 1; i <= 10; i++) { Img("WolfAttackbar_" + i, attack); Img("WolfHealthbar_" + i, health); }

		// The arrows also refresh the chosen player's screen, as a purchase does (MenuManager.PurchaseProductResult).
		var choice = root.AddComponent<PlayerChoiceHandler>();
		var buyer = root.AddComponent<PlayerBuyController>();
		choice.buyController = buyer;
		foreach (var arrow in new[] { next.gameObject, prev.gameObject })
			OnClick(arrow, () => { choice.setPlayerOnScreen(); buyer.setBuyPanel(); buyer.setButtonsStatus(); buyer.setTotalCoins(); });
		return root;
	}

	static GameObject LevelSelectionMenu()
	{
		var root = UI("LevelSelectionMenu", null, "LevelSelectionMenu");
		var l = root.AddComponent<LevelSelectionMenuListener>();
		root.AddComponent<AnimationBottom>();
		l.levelsContainer = UI("LevelsContainer", root);
		l.levelButtons = new Button[24];
		for (int i = 0; i < 24; i++)
		{
			int level = i;
			// level is zero-based, so btn_Level1 calls onLevelBtnClick(0), and levelButtons[i] is
			// the button for that same index.
			var b = Btn("btn_Level" + (i + 1), l.levelsContainer, () => l.onLevelBtnClick(level));
			Img("Lock", b);
			l.levelButtons[i] = b.GetComponent<Button>();
		}
		l.nextArrow = Btn("btn_Next", root, () => l.NextOnCLick());
		l.previousArrow = Btn("btn_Previous", root, () => l.PreviousOnCLick());
		l.coins = Label("lbl_Coins", root);
		Btn("btn_Back", root, () => l.onBackBtnClick());
		Btn("btn_Store", root, () => l.onStoreBtnClick());
		return root;
	}

	static GameObject Loading()
	{
		var root = UI("Loading", null, "Loading");
		var l = root.AddComponent<LoadingMenuAdLabel>();
		l.labelBG = Img("AdLabelBG", root).gameObject;
		l.AdText = Label("lbl_Ad", l.labelBG);
		return root;
	}

	// ---- popups ----
	static GameObject StoreMenu()
	{
		var root = UI("StoreMenu", null, "StoreMenu");
		Label("lbl_Coins", root, "0", "lbl_CoinsStoreMenu");
		Label("lbl_Gems", root, "0", "lbl_GemsStoreMenu");
		// btn_Package1 to btn_Package5 plus btn_Back, each with its own StoreMenuListener, and all
		// call BtnOnClick.
		for (int i = 1; i <= 5; i++) Btn<StoreMenuListener>("btn_Package" + i, root, x => x.BtnOnClick());
		Btn<StoreMenuListener>("btn_Back", root, x => x.BtnOnClick());
		return root;
	}

	static GameObject BuyPopup()
	{
		var root = UI("BuyPopup", null, "BuyPopup");
		var c = root.AddComponent<BuyPopUpController>();
		c.buyText = Label("lbl_Buy", root);
		c.coinsSprite = Img("img_Coins", root);
		// These SelectionMenuHandler listeners are the prefab's defaults; the unlock copy built by
		// UnlockPopup replaces them.
		foreach (var n in new[] { "btn_Yes", "btn_No", "btn_Cancel" }) Btn<SelectionMenuHandler>(n, root, x => x.BtnOnClick());
		return root;
	}

	// btn_Unlock opens the BuyPopup as the player unlock popup: its buttons go to BuyPopUpController.onBtnClick(button).
	static void UnlockPopup()
	{
		var popup = (GameObject)UnityEngine.Object.Instantiate(Resources.Load("uGUIMenus/BuyPopup"));
		var c = popup.GetComponent<BuyPopUpController>();
		// RemoveAllListeners drops the runtime listeners Btn added, so a click on the copy only
		// calls onBtnClick with that button's object. go is declared inside the loop, so each
		// lambda keeps its own button.
		foreach (var b in popup.GetComponentsInChildren<Button>()) { var go = b.gameObject; b.onClick.RemoveAllListeners(); b.onClick.AddListener(() => c.onBtnClick(go)); }
	}

	static GameObject LevelThankyou()
	{
		var root = UI("LevelThankyou", null, "LevelThankyou");
		var l = root.AddComponent<LevelThankyouListener>();
		l.successful_purchase_text = Img("img_PurchaseSuccessful", root);
		l.successul_unlocked_text = Img("img_UnlockSuccessful", root);
		Btn("btn_Ok", root, () => l.OnOkBtnClick());
		return root;
	}

	static GameObject LevelRateUs()
	{
		// The tag RateUs differs from the object name LevelRateUs.
		var root = UI("LevelRateUs", null, "RateUs");
		var stars = UI("StarsPanel", root, "StarsPanel");
		// The five star toggles get no listener; only the btn_Star buttons below call BtnOnClick.
		for (int i = 1; i <= 5; i++) Tgl("Image" + i, stars);
		foreach (var n in new[] { "btn_Never", "btn_Later", "btn_Cancel", "btn_Review" }) Btn<LevelRateUsListener>(n, root, x => x.BtnOnClick());
		for (int i = 1; i <= 5; i++) Btn<LevelRateUsListener>("btn_Star" + i, root, x => x.BtnOnClick());
		return root;
	}

	// Popups without a listener of their own: their buttons go to OnClickHandlerScript.OnClick(button) (SubMenusListener).
	static GameObject SubMenu(string name, params string[] buttons)
	{
		var root = UI(name, null, name);
		var h = root.AddComponent<OnClickHandlerScript>();
		// The explicit GameObject parameter picks the Btn overload whose handler receives the
		// clicked button's own object. The popup's name also becomes its tag.
		foreach (var n in buttons) Btn(n, root, (GameObject b) => h.OnClick(b));
		return root;
	}

	static GameObject LevelSettings() { return SubMenu("LevelSettings", "btn_SoundOn", "btn_SoundOff", "btn_Privacy", "btn_Consent", "btn_Restore", "btn_Close"); }
	static GameObject LevelOutOfCoins() { return SubMenu("LevelOutOfCoins", "btn_Store", "btn_Close"); }
	static GameObject MassacreModePopup() { return SubMenu("MassacreModePopup", "btn_Close"); }

	static GameObject Referrer()
	{
		var root = Obj("Referrer", null, "Referrer");
		var r = root.AddComponent<ReferenceScript>();
		var names = new System.Collections.Generic.List<string> { "disable" };
		names.AddRange(Constants.catNames);
		// Entry 0 is the "disable" sprite, so the sprite for Constants.catNames[i] sits at index i
		// + 1.
		r.sprites = names.ConvertAll(n => Spr(n)).ToArray();
		return root;
	}
}
