/*
 * Registers one builder per scene with Engine, asks for "init", then moves game time only in
 * 2-second runs, so what a builder creates starts (Start, Update, coroutines) only at the next
 * frame step. Tap and Look use the same Engine object list that the builders fill: Tap clicks a
 * Button found by name, and Look walks parent links down from the root objects. BuildGameScene
 * creates all 41 place objects and the four dialogs before BuildPlace attaches each place's class
 * by reflection and wires neighbours and dialogs into its fields; the dialogs are hidden only
 * after every place is built.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Does the Unity host's part: builds the scenes "init", "title" and "gameScene" in code, with the
/// level data that the scenes held, and takes taps by an object's name. Art and sound are blank
/// placeholders named after what they show or play.
/// </summary>
public static class Scenes
{
	// Tap area names of each place, in the order of its tapAreas.
	private static readonly string[][] tapAreaNames = {
		new[] { "view21", "view22", "door" }, new[] { "view20", "view23", "view24" }, new[] { "view19", "view25" },
		new[] { "bed", "shelf", "lamp", "building", "pot" }, new[] { "door" }, new[] { "door" }, new[] { "door" },
		new[] { "door" }, new[] { "bgm", "planter", "shredder" }, new[] { "copier" }, new[] { "door" }, new[] { "door" },
		new[] { "panel" }, new[] { "view39" }, new[] { "door" }, new[] { "view40" }, new[] { "view34" },
		new[] { "view35", "view38" }, new[] { "door" }, new[] { "item", "lock" }, new[] { "spot" }, new[] { "spot" },
		new[] { "spot" }, new[] { "slots", "item" }, new[] { "spot" }, new[] { "board" }, new[] { "pc" }, new[] { "spot" },
		new[] { "doorTag" }, new[] { "keyhole" }, new[] { "tag0", "tag1", "tag2", "tag3" }, new[] { "spot" },
		new[] { "clock" }, new[] { "numbers", "notebook" }, new[] { "cold", "hot" }, new[] { "spot" },
		new[] { "manual", "tv" }, new[] { "spot" }, new[] { "bag" }, new[] { "drawer" }, new[] { "monument" },
	};

	// Whether each of a place's bgDiffs shows when the scene is loaded (1) or not (0).
	private static readonly string[] bgDiffsShown = {
		"1", "", "", "010010", "1", "1", "1", "", "", "", "", "", "0", "1", "", "", "", "110", "", "1", "0",
		"0", "0", "00000", "", "00000", "", "1", "00", "0", "1111", "01", "", "00", "00", "0", "1", "", "00", "0", "0",
	};

	// The walls of the five rooms; left and right turn to the neighbouring wall.
	private static readonly int[][] rooms = {
		new[] { 0, 1, 2, 3 }, new[] { 4, 5, 6, 7 }, new[] { 8, 9, 10, 11 }, new[] { 12, 13, 14, 15 }, new[] { 16, 17, 18 },
	};

	// The place that each view from place 19 on goes back to.
	private static readonly int[] backFromView = { 2, 1, 0, 0, 1, 1, 2, 3, 3, 3, 8, 8, 8, 9, 12, 16, 17, 8, 3, 17, 13, 15 };

	/// <summary>
	/// Clip names for SoundController.SE in index order; BuildInit makes each a 1 s clip.
	/// </summary>
	private static readonly string[] soundEffects = {
		"correct2", "cursor2", "switch1", "keyboard1", "incorrect2", "socket-insert1", "donotopen1", "go-piece1",
		"key-in1", "soundlogo36", "bath-addwater1",
	};

	/// <summary>
	/// A new start of the program: the phone's screen, the scenes, and "init" loaded and run.
	/// </summary>
	public static void Start()
	{
		// Destroys even objects kept by DontDestroyOnLoad and clears coroutines, so a second Start
		// begins with no controllers left from an earlier run.
		Engine.Reset();
		// Set before any scene is built, so every script sees this size from its first Awake.
		Screen.width = 1080;
		Screen.height = 2340;
		Engine.RegisterScene("init", BuildInit);
		Engine.RegisterScene("title", BuildTitle);
		Engine.RegisterScene("gameScene", BuildGameScene);
		// Only records the name: "init" is built at the first Engine.Step of the run below, and
		// that same step calls Start on its scripts.
		Application.LoadLevel("init");
		Engine.Run(2f);
	}

	/// <summary>
	/// Taps the active object of that name: an enabled button runs its click, then the frames of 2 s
	/// of game time run.
	/// </summary>
	public static void Tap(string name)
	{
		// Find skips objects not active in the hierarchy and returns the first in creation order,
		// so among several active objects named "door" or "spot" the earliest created is tapped.
		GameObject obj = GameObject.Find(name);
		Button button = obj == null ? null : obj.GetComponent<Button>();
		// A missing object, one without a Button, and a refused click on a disabled button or
		// inactive object all give this message; the 2 s run in every case.
		if (button == null || !button.Click()) Console.WriteLine(name + " can't be tapped");
		Engine.Run(2f);
	}

	/// <summary>
	/// What the screen shows: the active objects that show something, indented under their parents.
	/// </summary>
	public static string Look()
	{
		// Roots are the objects without a parent; Describe recurses into their children in
		// creation order.
		return string.Concat(Engine.Objects.Where(obj => obj.transform.parent == null).Select(obj => Describe(obj, "")));
	}

	private static string Describe(GameObject obj, string indent)
	{
		// Returning before the children are visited hides the whole subtree under an inactive
		// object, so activeSelf is enough here.
		if (!obj.activeSelf) return "";
		string children = string.Concat(Engine.Objects.Where(child => child.transform.parent == obj.transform)
			.Select(child => Describe(child, indent + "  ")));
		Image image = obj.GetComponent<Image>();
		SpriteRenderer renderer = obj.GetComponent<SpriteRenderer>();
		Text text = obj.GetComponent<Text>();
		Button button = obj.GetComponent<Button>();
		// An Image wins over a SpriteRenderer, and a sprite's name over a Text: the button
		// "dial0", whose Image holds "clock0", prints as "dial0: clock0".
		Sprite sprite = image != null ? image.sprite : renderer != null ? renderer.sprite : null;
		string shows = sprite != null ? sprite.name : text != null ? text.text : null;
		// An object with nothing to show, no Button and no listed children is left out; a Button
		// without an image prints its bare name.
		if (shows == null && button == null && children == "") return "";
		return indent + obj.name + (shows != null ? ": " + shows : "") + (button != null && !button.enabled ? " (disabled)" : "")
			+ "\n" + children;
	}

	private static void BuildInit()
	{
		NewObject("Admob").AddComponent<AdmobController>();
		SoundController sound = NewObject("SoundController").AddComponent<SoundController>();
		// AddComponent has already run SoundController's Awake on this active object, so only its
		// Start and later calls see these clips.
		sound.SE = soundEffects.Select(name => Clip(name, 1f)).ToArray();
		// Without loop, AudioSource.isPlaying turns false 60 s of game time after Play.
		sound.BGM = new[] { Clip("bgm-title", 60f), Clip("bgm-game", 60f) };
		// Added last, so its Awake runs when the Admob and SoundController objects already exist.
		NewObject("InitController").AddComponent<InitController>();
	}

	private static void BuildTitle()
	{
		NewObject("Main Camera").AddComponent<Camera>();
		GameObject obj = NewObject("TitleController");
		AudioSource audioSE = obj.AddComponent<AudioSource>();
		TitleController title = obj.AddComponent<TitleController>();
		title.audioSE = audioSE;
		title.btnSE = Clip("button", 0.5f);
		// Title buttons have no parent, so Tap reaches them whatever else is hidden.
		NewButton("StartBtn", null, title.startGame);
		NewButton("RestartBtn", null, title.restartGame);
		NewButton("MoreGamesBtn", null, title.moreGames);
	}

	private static void BuildGameScene()
	{
		NewObject("Main Camera").AddComponent<Camera>();
		NewObject("FlagController").AddComponent<FlagController>();
		GamesceneController controller = NewObject("GamesceneController").AddComponent<GamesceneController>();
		// Every place object exists before any place class is attached, since BuildPlace links
		// places to each other by index.
		controller.places = Enumerable.Range(0, 41).Select(no => NewObject("place" + no)).ToArray();

		GameObject pc = NewObject("PcDialog");
		PcDialogManager pcDialog = pc.AddComponent<PcDialogManager>();
		pcDialog.correctNumbers = new[] { 3, 8, 5 };
		pcDialog.inputNumText = NewObject("code", pc).AddComponent<Text>();
		pcDialog.inputNumText.text = "000";
		for (int i = 0; i < 10; i++)
		{
			// A copy per pass: a lambda capturing the loop variable itself would see its final
			// value, so every key would call SetNumber(10).
			int digit = i;
			NewButton("key" + digit, pc, () => pcDialog.SetNumber(digit));
		}
		NewButton("enter", pc, pcDialog.PushEnterBtn);
		NewButton("pcClose", pc, pcDialog.ClosePCDialog);

		GameObject clock = NewObject("ClockDialog");
		ClockDialogManager clockDialog = clock.AddComponent<ClockDialogManager>();
		clockDialog.correctNumbers = new[] { 1, 0, 3, 0 };
		clockDialog.inputNumImgs = Sprites("clock", 10);
		clockDialog.inputBtns = new Button[4];
		clockDialog.inputNumImg = new Image[4];
		for (int i = 0; i < 4; i++)
		{
			int dial = i;
			clockDialog.inputBtns[dial] = NewButton("dial" + dial, clock, () => clockDialog.SetClockNum(dial));
			// Each dial's Image sits on its own button object and starts at "clock0", the first of
			// inputNumImgs.
			clockDialog.inputNumImg[dial] = NewImage(clockDialog.inputBtns[dial].gameObject, clockDialog.inputNumImgs[0]);
		}
		NewButton("clockClose", clock, clockDialog.CloseClockDialog);

		GameObject remote = NewObject("RcConDialog");
		RcConDialogManager remoteDialog = remote.AddComponent<RcConDialogManager>();
		remoteDialog.correctNumbers = new[] { 0, 0, 1, 1, 2, 3 };
		remoteDialog.cusorImg = new[] { "up", "down", "left", "right" }.Select(Sprite).ToArray();
		remoteDialog.inputResult = Enumerable.Range(0, 6).Select(i => NewImage(NewObject("slot" + i, remote), null).gameObject).ToArray();
		foreach (GameObject slot in remoteDialog.inputResult) slot.SetActive(false);
		string[] arrows = { "rcUp", "rcDown", "rcLeft", "rcRight" };
		for (int i = 0; i < 4; i++)
		{
			int arrow = i;
			// Passes 0 to 3 in the order up, down, left, right, the same order as cusorImg.
			NewButton(arrows[arrow], remote, () => remoteDialog.SetClockNum(arrow));
		}
		NewButton("rcClose", remote, remoteDialog.CloseClockDialog);

		GameObject darts = NewObject("DartsDialog");
		DartsDialogManager dartsDialog = darts.AddComponent<DartsDialogManager>();
		dartsDialog.correctNumbers = new[] { 2, 1, 6, 2, 4, 0 };
		dartsDialog.headerThrowImgs = new[] { "throw1", "throw1-now", "throw2", "throw2-now", "throw3", "throw3-now" }
			.Select(Sprite).ToArray();
		dartsDialog.headerThrows = Enumerable.Range(0, 3).Select(i => NewImage(NewObject("header" + i, darts), null)).ToArray();
		// Names run from "1" to "20", so index n holds the name n + 1; the number button starts at
		// index 0, "1".
		dartsDialog.inputNumImgs = Enumerable.Range(1, 20).Select(number => Sprite(number.ToString())).ToArray();
		dartsDialog.inputThrowImgs = new[] { "single", "double", "triple" }.Select(Sprite).ToArray();
		dartsDialog.inputNumImg = NewImage(NewButton("number", darts, dartsDialog.SetBtn1).gameObject, dartsDialog.inputNumImgs[0]);
		dartsDialog.inputThrowImg = NewImage(NewButton("ring", darts, dartsDialog.SetBtn2).gameObject, dartsDialog.inputThrowImgs[0]);
		NewButton("throw", darts, dartsDialog.checkInputAns);
		NewButton("dartsClose", darts, dartsDialog.Close);

		// Built after the dialogs exist, so places 25, 26, 32 and 33 can be given theirs.
		for (int no = 0; no < 41; no++) BuildPlace(no, controller.places, pc, clock, remote, darts);
		// Hidden only now, so any Awake that AddComponent ran in BuildPlace saw them active.
		foreach (GameObject dialog in new[] { pc, clock, remote, darts }) dialog.SetActive(false);

		GameObject moveBtn = NewObject("MoveBtn");
		MoveBtnController moves = moveBtn.AddComponent<MoveBtnController>();
		Button[] moveButtons = {
			NewButton("MoveLeft", moveBtn, moves.MoveLeft), NewButton("MoveBack", moveBtn, moves.MoveCenter),
			NewButton("MoveRight", moveBtn, moves.MoveRight),
		};
		// The same three buttons go to MoveBtnController as objects and to MainUIManager.moveBtns
		// as Buttons.
		moves.leftBtn = moveButtons[0].gameObject;
		moves.centerBtn = moveButtons[1].gameObject;
		moves.rightBtn = moveButtons[2].gameObject;

		GameObject boxes = NewObject("ItemBoxes");
		ItemController items = boxes.AddComponent<ItemController>();
		items.itemImgs = Sprites("item", 11);
		items.itemBoxes = new Image[8];
		for (int i = 0; i < 8; i++)
		{
			int box = i;
			// Boxes start blank; ItemController.Start fills them from PlayerPrefs at the first
			// frame.
			items.itemBoxes[box] = NewImage(NewButton("box" + box, boxes, () => items.SelectItem(box)).gameObject, null);
		}

		GameObject mainUI = NewObject("MainUI");
		MainUIManager ui = mainUI.AddComponent<MainUIManager>();
		ui.doorImgs = Sprites("door", 7);
		ui.openTexts = Sprites("openText", 7);
		ui.moveBtns = moveButtons;
		ui.doorOpenImg = NewObject("DoorOpenImg", mainUI);
		NewImage(ui.doorOpenImg, null);
		ui.openText = NewImage(NewObject("OpenText", ui.doorOpenImg), null);
		NewButton("DoorClose", ui.doorOpenImg, ui.CloseDoorOpenImg);
		// Hiding DoorOpenImg also hides OpenText and DoorClose, as activeInHierarchy follows the
		// parent.
		ui.doorOpenImg.SetActive(false);

		GameObject menu = NewObject("MenuDialog");
		MainMenuManager menuDialog = menu.AddComponent<MainMenuManager>();
		NewButton("MenuClose", menu, menuDialog.CloseMenuDialog);
		NewButton("ToTitle", menu, menuDialog.MoveToTitle);
		menu.SetActive(false);
		// A root object, so the menu button stays tappable while MenuDialog is hidden.
		NewButton("MenuBtn", null, menuDialog.Open);
	}

	/// <summary>
	/// One place: its script with placeNo, placeObjects, tapAreas (each tap calls doGimmick with the
	/// area), bgDiffs and move targets, and what its own code looks up.
	/// </summary>
	private static void BuildPlace(int no, GameObject[] places, GameObject pc, GameObject clock, GameObject remote, GameObject darts)
	{
		// Finds the class named "place" + no in the game's assembly and calls AddComponent with it
		// through a generic method made at run time, since the type is known only by name.
		GameObject place = places[no];
		Component script = (Component)typeof(GameObject).GetMethod("AddComponent")
			.MakeGenericMethod(typeof(GamesceneController).Assembly.GetType("place" + no)).Invoke(place, null);
		GameObject objects = NewObject("placeObjects", place);
		// Set looks the name up among public fields only; a place class without that public field
		// throws.
		Set(script, "placeNo", no);
		Set(script, "placeObjects", objects);
		Set(script, "tapAreas", tapAreaNames[no].Select(name =>
		{
			GameObject area = NewObject(name, objects);
			// SendMessage reaches every component of the place object that has doGimmick, passing
			// the tapped area object.
			area.AddComponent<Button>().onClick = () => place.SendMessage("doGimmick", area);
			return area;
		}).ToArray());
		// One diff per character: place 3's "010010" gives diff0 to diff5, of which only diff1 and
		// diff4 start shown.
		Set(script, "bgDiffs", bgDiffsShown[no].Select((shown, i) =>
		{
			GameObject diff = NewObject("diff" + i, objects);
			diff.AddComponent<SpriteRenderer>().sprite = Sprite("place" + no + "-diff" + i);
			diff.SetActive(shown == '1');
			return diff;
		}).ToArray());

		GameObject left = null, center = null, right = null;
		// Place 5 is wall 1 of {4, 5, 6, 7}, so left is room[(1 + 4 - 1) % 4] = 4 and right
		// room[2] = 6; place 0 wraps left to 3. Adding room.Length keeps the index non-negative,
		// since % keeps the sign.
		int[] room = rooms.FirstOrDefault(walls => walls.Contains(no));
		if (room != null)
		{
			int wall = Array.IndexOf(room, no);
			left = places[room[(wall + room.Length - 1) % room.Length]];
			right = places[room[(wall + 1) % room.Length]];
		}
		else
		{
			// Places 19 to 40 are in no room and only go back: place 19 reads backFromView[0] and
			// returns to place 2. Walls get no center target, views no left or right.
			center = places[backFromView[no - 19]];
		}
		// Any public field whose name starts with a prefix is set, not only the exact name.
		foreach (FieldInfo field in script.GetType().GetFields())
		{
			if (field.Name.StartsWith("leftMovePlace")) field.SetValue(script, left);
			if (field.Name.StartsWith("centerMovePlace")) field.SetValue(script, center);
			if (field.Name.StartsWith("rightMovePlace")) field.SetValue(script, right);
		}

		if (no == 25) Set(script, "gimmickDialog", darts);
		if (no == 26) Set(script, "pcDialog", pc);
		if (no == 32) Set(script, "gimmickDialog", clock);
		if (no == 33) Set(script, "gimmickDialog", remote);
		if (no == 30)
		{
			Sprite[] plates = Sprites("plate", 10);
			Set(script, "numPlates", plates);
			Set(script, "correctNum", new[] { 2, 5, 8, 1 });
			// Reads back the diffs made above and gives each of place 30's four the sprite
			// "plate0", replacing its "place30-diff" name.
			foreach (GameObject tag in (GameObject[])script.GetType().GetField("bgDiffs").GetValue(script))
			{
				tag.GetComponent<SpriteRenderer>().sprite = plates[0];
			}
		}
		if (no == 34)
		{
			Set(script, "correctNumbers", new[] { 1, 1, 2, 1, 2, 2, 1, 2 });
			Set(script, "imgHot", Sprite("hot-water"));
			Set(script, "imgCold", Sprite("cold-water"));
			Set(script, "inputNumImgs", Enumerable.Range(0, 8).Select(i =>
			{
				GameObject input = NewObject("input" + i, objects);
				input.AddComponent<SpriteRenderer>();
				return input;
			}).ToArray());
		}
	}

	private static void Set(Component script, string field, object value)
	{
		script.GetType().GetField(field).SetValue(script, value);
	}

	private static GameObject NewObject(string name, GameObject parent = null)
	{
		GameObject obj = new GameObject(name);
		if (parent != null) obj.transform.parent = parent.transform;
		return obj;
	}

	private static Button NewButton(string name, GameObject parent, Action click)
	{
		Button button = NewObject(name, parent).AddComponent<Button>();
		// Replaces any earlier click, as a button holds a single Action.
		button.onClick = click;
		return button;
	}

	private static Image NewImage(GameObject obj, Sprite sprite)
	{
		Image image = obj.AddComponent<Image>();
		image.sprite = sprite;
		return image;
	}

	private static Sprite Sprite(string name)
	{
		// Blank sprites known only by name, which Look prints.
		return new Sprite { name = name };
	}

	private static Sprite[] Sprites(string prefix, int count)
	{
		return Enumerable.Range(0, count).Select(i => Sprite(prefix + i)).ToArray();
	}

	private static AudioClip Clip(string name, float length)
	{
		// The length decides how long AudioSource.isPlaying stays true after Play.
		return new AudioClip { name = name, length = length };
	}
}
