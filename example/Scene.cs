// The host's part: builds what the Unity scene and its prefabs would hold (the managers, and one
// inactive panel prefab a GameState, wired as the inspector would), then carries out the player's
// actions: taps, a tool's press and release, a tool held over a target, waiting, a look.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// The inspector's wiring of a button or a tool, as NGUI's button and event trigger hold it: the
/// handler that a tap, press or release calls on target, with the tapped object.
/// </summary>
public class Wiring : MonoBehaviour
{
	/// <summary>
	/// The object whose components receive this wiring's handler messages. For buttons it is the
	/// panel that owns them. For a tool's parent it is the tool's "Tool" child, where the step
	/// script is added.
	/// </summary>
	public GameObject target;
	/// <summary>
	/// Handler names sent by SendMessage. Button sets only tap, and Tool sets only press and
	/// release. A null name means that event calls nothing.
	/// </summary>
	public string tap, press, release;
}

/// <summary>
/// Holds the root and its managers, the one panel prefab per GameState, and the tool currently
/// held. Between actions it reads the top panel back as text lines.
/// </summary>
public class Scene
{
	public readonly GameObject root;
	public readonly GameNavigationController navigation;
	/// <summary>
	/// The object picked up by Press, kept until Release. Hold and Trigger need it, and it is null
	/// while nothing is held.
	/// </summary>
	GameObject pressed;

	/// <summary>
	/// Top and Screen index the panel stack's last entry. So the main menu, which
	/// GameNavigationController.Start pushes, must be on the stack before Program first calls
	/// Screen.
	/// </summary>
	public Scene()
	{
		AudioListener.volume = 1;
		root = Obj(null, "UI Root");
		root.AddComponent<GameManager>();
		root.AddComponent<InAppPurchases>();
		root.AddComponent<AdvertisementManager>();
		root.AddComponent<NativeShare>();
		root.AddComponent<EmitShineParticles>().shineParticles = root.AddComponent<ParticleEmitter>();
		SoundManager sound = root.AddComponent<SoundManager>();
		sound.soundEffects = root.AddComponent<AudioSource>();
		sound.inGameLoop = root.AddComponent<AudioSource>();
		sound.buttonClick = new AudioClip { name = "button click" };
		sound.tapButton = new AudioClip { name = "tap" };
		sound.cream = new AudioClip { name = "cream" };
		sound.shower = new AudioClip { name = "shower" };
		sound.soap = new AudioClip { name = "soap" };
		sound.towel = new AudioClip { name = "towel" };
		navigation = root.AddComponent<GameNavigationController>();
		// GameNavigationController.PushPanel indexes this array by (int)GameState, so the order
		// must match the enum. For example, GameState.SpaPanel is 3 and picks Spa(), and
		// WatchVideoPopup is 5.
		navigation.panelPrefabs = new[] { MainMenu(), SelectionScene(), PrivacyPolicy(), Spa(), MakeOver(), WatchVideoPopup(), Dressup(), FinalPhoto() };
		Engine.RunFrame(0);
	}

	//---- THE PANEL PREFABS ----//

	static GameObject MainMenu()
	{
		// Each prefab is built inactive, so its scripts do not run on the prefab itself. Only the
		// copy that PushPanel instantiates and activates runs them.
		GameObject panel = Obj(null, "MainMenu", false);
		MainMenuPanel menu = panel.AddComponent<MainMenuPanel>();
		menu.soundOn = Tex(panel, "SoundOn").gameObject;
		menu.soundOff = Tex(panel, "SoundOff").gameObject;
		// Every button targets the panel, so a tap sends its handler to MainMenuPanel. Each name
		// is a child path for "tap".
		Buttons(panel, panel, "Play:OnPlayButtonClicked", "PrivacyPolicy:OnPrivacyPolicyButtonClicked", "Sound:OnSoundButtonClickecd", "MoreGames:OnMoreGamesButtonClicked", "FeedBack:OnFeedBackClicked");
		return panel;
	}

	static GameObject SelectionScene()
	{
		GameObject panel = Obj(null, "SelectionScene", false);
		panel.AddComponent<SelectionScenePanel>();
		// The button names are the character numbers that SelectionScenePanel parses, from 0 to 2.
		Buttons(panel, panel, "0:OnCharacterButtonClicked", "1:OnCharacterButtonClicked", "2:OnCharacterButtonClicked");
		return panel;
	}

	static GameObject PrivacyPolicy()
	{
		GameObject panel = Obj(null, "PrivacyPolicy", false);
		// A plain BasePanel is enough here, since Back only needs OnBackButtonClicked.
		panel.AddComponent<BasePanel>();
		Buttons(panel, panel, "Back:OnBackButtonClicked");
		return panel;
	}

	static GameObject WatchVideoPopup()
	{
		GameObject panel = Obj(null, "WatchVideoPopup", false);
		WatchVideoPopup popup = panel.AddComponent<WatchVideoPopup>();
		// WatchVideoPopup.Start fills these two widgets from InAppPurchases.
		popup.itemName = Obj(panel, "ItemName").AddComponent<UILabel>();
		popup.itemTexture = Obj(panel, "ItemTexture").AddComponent<UITexture>();
		// Close uses BasePanel's handler, so it pops the popup without calling RewardUser.
		Buttons(panel, panel, "Watch:OnWatchVideoButtonClicked", "Close:OnBackButtonClicked");
		return panel;
	}

	static GameObject Spa()
	{
		GameObject panel = Obj(null, "SpaPanel", false);
		panel.AddComponent<SpaPanel>();
		// Buttons returns the objects in argument order, so [0] is Next. It starts hidden and is
		// handed to the cucumber at the end.
		GameObject next = Buttons(panel, panel, "Next:OnNextButtonClicked")[0];
		next.SetActive(false);
		GameObject face = Obj(panel, "Face");
		face.transform.localPosition = new Vector3(0, 100);
		// Targets get a tag equal to their kind and a collider, so Hold can reach them. Dirt
		// starts fully shown, while lather and water drops start at alpha 0.
		UITexture dirt = Target(face, "Dirt", "Dirt", 1);
		UITexture lather = Target(face, "Soap", "Soap", 0);
		UITexture drops = Target(face, "WaterDrops", "WaterDrops", 0);
		// Five targets named Pimple0 to Pimple4 share one tag, "Pimple".
		for (int i = 0; i < 5; i++) Target(face, "Pimple" + i, "Pimple", 1);
		Target(face, "FaceMask", "FaceMask", 1);
		Target(face, "Cucumber", "Cucumber", 1);
		UITexture brushMask = Tex(face, "BrushMask");
		UITexture dropMask = Tex(face, "DropMask");
		// Both masks start invisible on the face.
		brushMask.alpha = dropMask.alpha = 0;
		TweenAlpha cucumberMask = Tex(face, "CucumberMask").gameObject.AddComponent<TweenAlpha>();
		// TweenAlpha.Sample looks up the UIWidget on the same object, which is this UITexture. Its
		// starting alpha is therefore set here.
		cucumberMask.GetComponent<UIWidget>().alpha = 0;

		// The table: an icon a step (grey when done, white when next), and a tick a step but the last.
		string[] steps = { "Soap", "Shower", "Towel", "Pimple", "MaskBrush", "MaskDrop", "Cucumber" };
		GameObject table = Obj(panel, "Table"), ticks = Obj(panel, "Ticks");
		Dictionary<string, GameObject> icon = steps.ToDictionary(s => s, s => Tex(table, s).gameObject);
		// Only the first six steps get a tick, so Cucumber has none. The ticks are built hidden.
		Dictionary<string, GameObject> tick = steps.Take(6).ToDictionary(s => s, s => Tex(ticks, s, false).gameObject);
		// Each call creates a new gesture object on the panel. It is called once per tool.
		Func<string, GameObject> gesture = s => Tex(panel, s + "Gesture").gameObject;

		// Tool returns the "Tool" child, so each step script goes on the child and Parent()
		// reaches the dragged parent. Soap, Pimple and MaskBrush start with enabled colliders and
		// can be pressed at once. Shower, Towel and Cucumber cannot.
		Soap soap = Tool(panel, "Soap", -300, true, "OnSoapPressed", "OnSoapReleased").AddComponent<Soap>();
		Shower shower = Tool(panel, "Shower", -200, false, "OnShowerPressed", "OnShowerReleased").AddComponent<Shower>();
		Towel towel = Tool(panel, "Towel", 600, false, "OnTowelPressed", "OnTowelReleased").AddComponent<Towel>();
		Pimple pimple = Tool(panel, "Pimple", 600, true, "OnPimplePressed", "OnPimpleReleased").AddComponent<Pimple>();
		MaskBrush maskBrush = Tool(panel, "MaskBrush", 100, true, "OnMaskPressed", "OnMaskReleased").AddComponent<MaskBrush>();
		Cucmber cucumber = Tool(panel, "Cucumber", 300, false, "OnCucumberPressed", "OnCucumberReleased").AddComponent<Cucmber>();
		// The mask drop is built without Tool. It has no "Tool" child and no Wiring, so press and
		// release send no handler, and its script shares the object with ToolController. Its
		// collider starts disabled.
		GameObject maskDropObject = Tex(panel, "MaskDrop").gameObject;
		maskDropObject.transform.localPosition = new Vector3(200, -200);
		maskDropObject.AddComponent<BoxCollider>().enabled = false;
		maskDropObject.AddComponent<ToolController>();
		MaskDrop maskDrop = maskDropObject.AddComponent<MaskDrop>();

		soap.gesture = gesture("Soap");
		soap.soapParent = Parent(soap);
		soap.soap = lather;
		soap.tableObjects = new[] { icon["Shower"], Parent(shower), icon["Soap"], Parent(soap), tick["Soap"] };
		soap.soapShadow = Tex(panel, "SoapShadow").gameObject;
		soap.bubbleParticals = Obj(soap.gameObject, "Bubbles").AddComponent<ParticleEmitter>();

		shower.gesture = gesture("Shower");
		shower.showerDrops = drops;
		shower.soap = lather;
		shower.dirt = dirt;
		shower.showerParent = Parent(shower);
		shower.showerParticals = Obj(shower.gameObject, "Spray").AddComponent<ParticleEmitter>();
		shower.tableObjects = new[] { icon["Shower"], Parent(towel), Parent(towel), tick["Shower"] };
		shower.showerShadow = Tex(panel, "ShowerShadow").gameObject;

		// The towel slides in when the shower is done, and tells the towel where it came to rest.
		towel.gesture = gesture("Towel");
		towel.towelParent = Parent(towel);
		towel.towelParent.GetComponent<UIDragObject>().enabled = false;
		// The towel parent starts at x 600. PlayForward here jumps straight to (-100, -200), then
		// sends OnTweenFinished with this tween to the towel's script object.
		TweenPosition slideIn = towel.towelParent.AddComponent<TweenPosition>();
		slideIn.to = new Vector3(-100, -200);
		slideIn.eventReceiver = towel.gameObject;
		slideIn.callWhenFinished = "OnTweenFinished";
		towel.towelOnScreen = new Texture { name = "towelOnScreen" };
		towel.towelOnTable = new Texture { name = "towelOnTable" };
		towel.showerDrops = drops;
		towel.tableObjects = new[] { icon["Towel"], Parent(pimple), tick["Towel"] };

		// The pimple tool's second tween slides it in when the towel is done.
		pimple.gesture = gesture("Pimple");
		pimple.pimpleParent = Parent(pimple);
		// TweenPosition.Begin, which ToolController uses, takes the first TweenPosition on the
		// object. The first one added is therefore left for the return to the pick-up point, and
		// the second, ending at (0, -200), serves the slide-in.
		pimple.pimpleParent.AddComponent<TweenPosition>();
		pimple.pimpleParent.AddComponent<TweenPosition>().to = new Vector3(0, -200);
		pimple.tableObjects = new[] { icon["Pimple"], tick["Pimple"] };

		maskBrush.gesture = gesture("MaskBrush");
		maskBrush.faceMask = brushMask;
		maskBrush.tableObjects = new[] { Parent(maskBrush), icon["MaskBrush"], icon["MaskDrop"], maskDropObject, tick["MaskBrush"] };

		maskDrop.gesture = gesture("MaskDrop");
		maskDrop.faceMask = dropMask;
		maskDrop.tableObjects = new[] { icon["MaskDrop"], icon["Cucumber"], Parent(cucumber), tick["MaskDrop"] };

		// The cucumber's second tween takes it away when the mask has faded in.
		cucumber.cucumberOnTable = new Texture { name = "cucumberOnTable" };
		cucumber.cucumberOnScreen = new Texture { name = "cucumberOnScreen" };
		cucumber.cucumberParent = Parent(cucumber);
		cucumber.cucumberParent.AddComponent<TweenPosition>();
		// As with the pimple, the second tween is the one that ends at (600, -200).
		// ToolController's Begin reuses the first.
		cucumber.cucumberParent.AddComponent<TweenPosition>().to = new Vector3(600, -200);
		cucumber.cucumberShadow = Tex(panel, "CucumberShadow").gameObject;
		cucumber.faceMask = cucumberMask;
		cucumber.gesture = gesture("Cucumber");
		cucumber.nextButton = next;
		return panel;
	}

	static GameObject MakeOver()
	{
		GameObject panel = Obj(null, "MakeOverPanel", false);
		MakeOverPanel makeOver = panel.AddComponent<MakeOverPanel>();
		// Three hidden textures, Character0 to Character2, in child order.
		makeOver.characters = Characters(panel);
		GameObject face = Obj(panel, "Face");
		makeOver.blushonOnScreen = Slot(face, "Blushon");
		makeOver.eyeBrowsOnScreen = Slot(face, "EyeBrows");
		makeOver.eyeShadowOnScreen = Slot(face, "EyeShadows");
		makeOver.lipsOnScreen = Slot(face, "Lips");
		makeOver.lensOnScreen = Slot(face, "Lens");
		GameObject grids = Obj(panel, "Grids");
		makeOver.sideGridTween = grids.AddComponent<TweenPosition>();
		makeOver.sideGridTween.to = new Vector3(600, 0);
		// Grid returns the item buttons. Blushon has 9, named "0" to "8", with art loaded from
		// "Blushon/0" to "Blushon/8". Each tap sends its handler to the panel with the tapped
		// item.
		makeOver.blushonInGrid = Grid(grids, panel, "Blushon", "Blushon/", 9, "OnBlushonSelectionClicked");
		Grid(grids, panel, "EyeBrows", "EyeBrows/", 8, "OnEyeBrowsSelectionClicked");
		makeOver.eyeShadowInGrid = Grid(grids, panel, "EyeShadows", "EyeShadows/", 8, "OnEyeShadowSelectionClicked");
		makeOver.lipsInGrid = Grid(grids, panel, "Lipstick", "Lips/", 8, "OnLipsSelectionClicked");
		makeOver.lensInGrid = Grid(grids, panel, "Lens", "Lens/", 8, "OnLensSelectionClicked");
		// Children keeps creation order: Blushon, EyeBrows, EyeShadows, Lipstick, Lens. This is
		// the same order as the menu buttons below.
		makeOver.sideGrids = Children(grids);
		GameObject menu = Obj(panel, "Menu");
		Buttons(menu, panel, "Blushon:OnMainGridButtonsClicked", "EyeBrows:OnMainGridButtonsClicked", "EyeShadows:OnMainGridButtonsClicked", "Lipstick:OnMainGridButtonsClicked", "Lens:OnMainGridButtonsClicked");
		// Index 2 of the four buttons is "Done".
		makeOver.doneButton = Buttons(panel, panel, "BlushonDelete:OnDeleteButtonClicked", "EyeShadowDelete:OnDeleteButtonClicked", "Done:OnDoneButtonClicked", "Next:OnNextButtonLCicked")[2];
		return panel;
	}

	static GameObject Dressup()
	{
		GameObject panel = Obj(null, "DressupPanel", false);
		DressupPanel dressup = panel.AddComponent<DressupPanel>();
		dressup.characters = Characters(panel);
		GameObject body = Obj(panel, "Body");
		dressup.dressOnScreen = Slot(body, "Dress");
		dressup.earingsOnScreen = Slot(body, "Earings");
		dressup.hairsOnScreen = Slot(body, "Hairs");
		dressup.breslateOnScreen = Slot(body, "Bracelet");
		dressup.bagsOnScreen = Slot(body, "Bag");
		dressup.glassesOnScreen = Slot(body, "Glasses");
		dressup.necklaceOnScreen = Slot(body, "Necklace");
		dressup.shoesOnScreen = Slot(body, "Shoes");
		GameObject grids = Obj(panel, "Grids");
		dressup.dressesInGrid = Grid(grids, panel, "Dress", "Dressup/Dresses/", 10, "OnDressButtonClicked");
		dressup.earRingsInGrid = Grid(grids, panel, "Earings", "Dressup/Earings/", 10, "OnEaringsButtonClicked");
		dressup.hairsInGrid = Grid(grids, panel, "Hairs", "Dressup/Hairs/", 10, "OnHairsButtonClicked");
		// Misc has 13 items where the other dress-up grids have 10.
		dressup.miscInGrid = Grid(grids, panel, "Misc", "Dressup/Misc/", 13, "OnMiscButtonClicked");
		dressup.necklaceInGrid = Grid(grids, panel, "Necklace", "Dressup/Necklace/", 10, "OnNecklaceButtonClicked");
		dressup.shoesInGrid = Grid(grids, panel, "Shoes", "Dressup/Shoes/", 10, "OnShoesButtonClicked");
		// The grid order here, Dress, Earings, Hairs, Misc, Necklace and Shoes, matches the order
		// of the menu buttons.
		dressup.sideGrids = Children(grids);
		GameObject menu = Obj(panel, "Menu");
		Buttons(menu, panel, "Dress:OnMainButtonClicked", "Earings:OnMainButtonClicked", "Hairs:OnMainButtonClicked", "Misc:OnMainButtonClicked", "Necklace:OnMainButtonClicked", "Shoes:OnMainButtonClicked");
		Buttons(panel, panel, "Next:OnNextButtonLCicked");
		return panel;
	}

	static GameObject FinalPhoto()
	{
		GameObject panel = Obj(null, "FinalPhotoPanel", false);
		FinalPhotoPanel photo = panel.AddComponent<FinalPhotoPanel>();
		// Slots start empty. They show "texture none" in the screen listing until an item is put
		// on.
		photo.characters = Characters(panel);
		GameObject body = Obj(panel, "Body");
		photo.dressOnScreen = Slot(body, "Dress");
		photo.earingsOnScreen = Slot(body, "Earings");
		photo.hairsOnScreen = Slot(body, "Hairs");
		photo.breslateOnScreen = Slot(body, "Bracelet");
		photo.bagsOnScreen = Slot(body, "Bag");
		photo.glassesOnScreen = Slot(body, "Glasses");
		photo.necklaceOnScreen = Slot(body, "Necklace");
		photo.shoesOnScreen = Slot(body, "Shoes");
		Buttons(panel, panel, "NextCharacter:OnNextCharacterButtonClicked", "Home:OnHomeButtonClicked", "MoreGames:OnMoreGamesButtonClicked", "Share:OnShareButtonClicked");
		return panel;
	}

	//---- BUILDING BLOCKS ----//

	static GameObject Obj(GameObject parent, string name, bool active = true)
	{
		GameObject go = new GameObject(name);
		// Parenting through transform.parent keeps the world position. Each builder sets
		// localPosition afterwards where the position matters.
		if (parent != null) go.transform.parent = parent.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>A widget showing art of its own name, or the placeholder at a Resources path.</summary>
	static UITexture Tex(GameObject parent, string name, bool active = true, string resource = null)
	{
		UITexture texture = Obj(parent, name, active).AddComponent<UITexture>();
		// With no resource, a fresh Texture named after the object lets Screen print that name. If
		// Resources.Load finds nothing, the texture is null and Screen prints "none".
		texture.mainTexture = resource == null ? new Texture { name = name } : Resources.Load<Texture>(resource);
		return texture;
	}

	/// <summary>A place on the character that shows nothing until an item is put on.</summary>
	static UITexture Slot(GameObject parent, string name)
	{
		return Obj(parent, name).AddComponent<UITexture>();
	}

	static UITexture Target(GameObject face, string name, string tag, float alpha)
	{
		UITexture target = Tex(face, name);
		target.gameObject.tag = tag;
		// The collider is what lets Touchable pass for this target, so that Trigger can send it to
		// the held tool.
		target.gameObject.AddComponent<BoxCollider>();
		target.alpha = alpha;
		return target;
	}

	/// <summary>Buttons given as "name:handler", each calling its handler on target.</summary>
	static GameObject[] Buttons(GameObject parent, GameObject target, params string[] buttons)
	{
		// Each spec is split at the colon. For example, "Play:OnPlayButtonClicked" makes a child
		// "Play" that sends OnPlayButtonClicked to target. A spec without a colon throws, because
		// index 1 does not exist.
		return buttons.Select(b => Button(parent, b.Split(':')[0], null, target, b.Split(':')[1])).ToArray();
	}

	static GameObject Button(GameObject parent, string name, string resource, GameObject target, string handler)
	{
		// Buttons get no collider. A tap only needs the button shown on the screen and a tap
		// handler, which is not the same check Touchable makes.
		GameObject button = Tex(parent, name, true, resource).gameObject;
		Wiring wiring = button.AddComponent<Wiring>();
		wiring.target = target;
		wiring.tap = handler;
		return button;
	}

	/// <summary>A hidden grid of thumbnails named by their catalogue keys, each with its lock icon as child 0.</summary>
	static GameObject[] Grid(GameObject grids, GameObject panel, string name, string folder, int count, string handler)
	{
		// The grid starts hidden and carries its own TweenPosition.
		GameObject grid = Obj(grids, name, false);
		grid.AddComponent<TweenPosition>();
		// Item i is named i.ToString() with art from folder + i, for example "Dressup/Dresses/3".
		// The lock is added right after the item's creation, so it is the item's first and only
		// child.
		return Enumerable.Range(0, count).Select(i => Button(grid, i.ToString(), folder + i, panel, handler)).Select(item => { Tex(item, "Lock"); return item; }).ToArray();
	}

	static GameObject[] Characters(GameObject panel)
	{
		GameObject characters = Obj(panel, "Characters");
		for (int i = 0; i < 3; i++) Tex(characters, "Character" + i, false);
		return Children(characters);
	}

	/// <summary>A tool's parent, picked up and dragged, with the tool's script host as its child.</summary>
	static GameObject Tool(GameObject panel, string name, float x, bool touchable, string press, string release)
	{
		GameObject parent = Tex(panel, name).gameObject;
		parent.transform.localPosition = new Vector3(x, -200);
		// The parent's collider decides whether Press accepts the tool. The child's collider is
		// always enabled, so Trigger can still pass the message to it.
		parent.AddComponent<BoxCollider>().enabled = touchable;
		parent.AddComponent<UIDragObject>();
		parent.AddComponent<ToolController>();
		GameObject tool = Tex(parent, "Tool").gameObject;
		tool.AddComponent<BoxCollider>();
		// The wiring sits on the parent, because Press and Release call it on the pressed object.
		// It points at the child that holds the step script.
		Wiring wiring = parent.AddComponent<Wiring>();
		wiring.target = tool;
		wiring.press = press;
		wiring.release = release;
		return tool;
	}

	static GameObject Parent(Component tool) { return tool.transform.parent.gameObject; }

	static GameObject[] Children(GameObject go)
	{
		// Children includes inactive children, in sibling order.
		return Enumerable.Range(0, go.transform.childCount).Select(i => go.transform.GetChild(i).gameObject).ToArray();
	}

	//---- THE PLAYER'S ACTIONS ----//

	public GameObject Top { get { return navigation.panelStack[navigation.panelStack.Count - 1]; } }

	/// <summary>An object of the top panel by its path, such as "Grids/Dress/3", shown or not; null if there is none.</summary>
	public GameObject Find(string path)
	{
		// Transform.Find also finds inactive children. This is why Find can return hidden objects,
		// such as a grid item before its grid is shown.
		Transform found = Top.transform.Find(path);
		return found == null ? null : found.gameObject;
	}

	GameObject OnScreen(string path)
	{
		GameObject go = Find(path);
		// Actions may only use objects active in the hierarchy. An item inside a hidden grid is
		// refused even if the item itself is active.
		if (go == null || !go.activeInHierarchy) throw new InvalidOperationException("no " + path + " on the screen");
		return go;
	}

	/// <summary>Carries out one action and prints what it changed on the screen.</summary>
	public void Do(string action)
	{
		// An action with too few words throws IndexOutOfRangeException, which the catch prints as
		// an error.
		string[] words = action.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string[] before = Screen();
		try
		{
			switch (words[0])
			{
				case "tap": Call(OnScreen(words[1]), w => w.tap, true); break;
				case "press": Press(OnScreen(words[1])); break;
				case "release": Release(); break;
				case "hold": Hold(OnScreen(words[1]), int.Parse(words[2])); break;
				// The wait time is parsed with the current culture's number format.
				case "wait": Engine.RunFrame(float.Parse(words[1])); break;
				// look prints the screen as it stood and returns early. It runs no frame and
				// prints no diff.
				case "look": Array.ForEach(before, Console.WriteLine); return;
				default: throw new InvalidOperationException("unknown action " + words[0]);
			}
			Engine.RunFrame(0);
		}
		catch (Exception e)
		{
			// After an error the diff is still printed, so changes made before the throw are
			// shown.
			Console.WriteLine("error: " + e.Message);
		}
		string[] after = Screen();
		// The first line is the panel stack. When it changes, every line of the new top panel
		// prints with "+". For example, pushing the spa lists all of its shown widgets.
		if (after[0] != before[0]) before = new string[0];
		// Except works as a set difference. Identical lines collapse into one, and an unchanged
		// widget is not printed.
		foreach (string line in before.Except(after)) Console.WriteLine("- " + line);
		foreach (string line in after.Except(before)) Console.WriteLine("+ " + line);
	}

	/// <summary>Calls the handler that the object's wiring names for a tap, press or release.</summary>
	static void Call(GameObject go, Func<Wiring, string> which, bool isButton = false)
	{
		Wiring wiring = go.GetComponent<Wiring>();
		string handler = wiring == null ? null : which(wiring);
		// SendMessage passes the tapped or pressed object itself, which handlers such as
		// OnCharacterButtonClicked read.
		if (handler != null) wiring.target.SendMessage(handler, go);
		else if (isButton) throw new InvalidOperationException(go.name + " is not a button");
	}

	void Press(GameObject tool)
	{
		// A step whose collider is still disabled, such as the shower at the start, cannot be
		// picked up.
		if (!Touchable(tool)) throw new InvalidOperationException(tool.name + " cannot be picked up");
		pressed = tool;
		// SendMessage reaches only the components of this object. On a tool parent, ToolController
		// records the pick-up point here. Only then is the press handler called on the child.
		tool.SendMessage("OnPress", true);
		Call(tool, w => w.press);
	}

	void Release()
	{
		GameObject tool = pressed;
		if (tool == null) throw new InvalidOperationException("no tool is held");
		// pressed is cleared before any message is sent, so a handler that throws still leaves
		// nothing held.
		pressed = null;
		tool.SendMessage("OnPress", false);
		Call(tool, w => w.release);
	}

	/// <summary>Drags the held tool onto the target: trigger enter, stay for each physics step, exit.</summary>
	void Hold(GameObject target, int steps)
	{
		if (pressed == null) throw new InvalidOperationException("no tool is held");
		// The held object moves to the target's world position. On release, ToolController tweens
		// it back to where it was picked up.
		pressed.transform.position = target.transform.position;
		Trigger(target, "OnTriggerEnter");
		// With zero steps the target gets only enter and exit. Each step sends one OnTriggerStay.
		for (int i = 0; i < steps; i++) Trigger(target, "OnTriggerStay");
		Trigger(target, "OnTriggerExit");
	}

	void Trigger(GameObject target, string message)
	{
		// The check runs for every message. Once a handler hides or disables the held tool or the
		// target, the remaining stay and exit messages are skipped.
		if (!Touchable(pressed) || !Touchable(target)) return;
		// The messages go to the held object and its direct children that are touchable. For a
		// Tool parent, this reaches the "Tool" child and its script.
		foreach (GameObject tool in Children(pressed).Prepend(pressed).Where(Touchable))
			tool.SendMessage(message, target.GetComponent<BoxCollider>());
	}

	static bool Touchable(GameObject go)
	{
		BoxCollider collider = go.GetComponent<BoxCollider>();
		// All three conditions must hold: active in the hierarchy, a BoxCollider present, and that
		// collider enabled.
		return go.activeInHierarchy && collider != null && collider.enabled;
	}

	/// <summary>The panel stack, then the top panel's shown widgets with texture or text, alpha and colour.</summary>
	public string[] Screen()
	{
		List<string> lines = new List<string> { "panels: " + string.Join(" > ", navigation.panelStack.Select(p => p.name)) };
		// Only the top panel is described. Panels beneath it stay on the stack but are not listed.
		Describe(Top, "", lines);
		return lines.ToArray();
	}

	static void Describe(GameObject go, string path, List<string> lines)
	{
		UIWidget widget = go.GetComponent<UIWidget>();
		if (widget != null && widget.enabled)
		{
			UILabel label = widget as UILabel;
			// Every widget built here is a UILabel or a UITexture, so a non-label is read as a
			// texture.
			Texture texture = label == null ? ((UITexture)widget).mainTexture : null;
			string shows = label != null ? "text \"" + label.text + "\"" : "texture " + (texture == null ? "none" : texture.name);
			// Alpha prints with up to three decimals. For example, 0.5 prints as "0.5" and 1
			// prints as "1".
			lines.Add(string.Format("  {0}: {1}, alpha {2:0.###}, {3}", path, shows, widget.alpha, widget.color));
		}
		// Only children active in themselves are visited, so a hidden subtree is left out
		// entirely. Paths join names with "/", as in "Grids/Dress/3".
		foreach (GameObject child in Children(go).Where(c => c.activeSelf))
			Describe(child, path.Length == 0 ? child.name : path + "/" + child.name, lines);
	}
}
