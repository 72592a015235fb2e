// The start: does Unity's part for the game's scripts and no more. It gives the build settings, each
// scene's method creating the objects the scripts go on with the values an inspector would hold, then
// plays one round with fixed input and prints the loaded scene and the texts shown after each step.
using System;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Seconds per frame for every Click and every Show, so Walk's cap of 1000 clicks spans at most
	/// 50 seconds of game time.
	/// </summary>
	const float frame = 0.05f;

	static void Main()
	{
		// Build order fixes the indices: Menu 0, Intro 1, test 2, test1 3, DeathScreen 4,
		// HowToPlay 5, Scores 6. Boot loads index 0 at once, without OnLevelWasLoaded.
		Engine.Boot(("Menu", MenuScene), ("Intro", IntroScene), ("test", () => LevelScene(true)), ("test1", () => LevelScene(false)),
			("DeathScreen", DeathScene), ("HowToPlay", HowToPlayScene), ("Scores", ScoresScene));
		// Show runs a frame before printing, so the new scene's scripts have had Start, Update and
		// OnGUI and their labels hold text.
		Show("started");
		Click("Start");
		Show("clicked Start");
		// The key counts only in the next frame, here Show's, since Frame clears every pressed key
		// when it ends.
		Engine.Press(KeyCode.Space);
		Show("pressed Space");
		Click("Begin");
		Show("clicked Begin");
		Point("Intel");
		Show("pointed at the intel");
		Point("Character");
		Show("pointed at the character");
		// Each Walk ends when its condition holds or after 1000 clicks, so a condition that never
		// comes true lets the round go on rather than hang.
		Walk("Intel", () => ScoreScript.score > 100);
		Show("walked onto the intel");
		// A level load takes effect at the end of the frame that asked for it, so the name has
		// changed by the time Walk checks between clicks.
		Walk("Exit", () => Application.loadedLevelName == "test1");
		Show("walked onto the exit");
		Walk("Enemy", () => Application.loadedLevelName == "DeathScreen");
		Show("met the enemy");
		Click("Menu");
		Show("clicked Menu");
		Click("How to play");
		Show("clicked How to play");
		// Load replaces the scene inside the click's own frame, so the next Click already finds
		// the menu's objects and needs no Show between.
		Click("Back");
		Click("Scores");
		Show("clicked Back, then Scores");
		Click("Back");
		// Quit only sets a flag that Show reports; frames and scenes keep running.
		Click("Quit");
		Show("clicked Back, then Quit");
	}

	static void MenuScene()
	{
		View();
		// The caption is also the object's name, which is how Click finds the button.
		Button<Menu>("Start", 0, 0);
		Button<OpenHTP>("How to play", 0, 3);
		Button<OpenScore>("Scores", 0, -3);
		Button<QuitScript>("Quit", -3, 0);
	}

	static void IntroScene()
	{
		View();
		// IntroText, TextHide and SpaceButton share this one object and its GUIText, which the
		// tests show fading and being blanked by Space.
		GameObject intro = Label("Intro text", "(the intro's story)  Press Space").gameObject;
		intro.AddComponent<IntroText>();
		intro.AddComponent<TextHide>();
		intro.AddComponent<SpaceButton>();
		Label("Depth number", "").gameObject.AddComponent<DepthNumber>();
		Label("Scene counter", "").gameObject.AddComponent<SceneCounter>();
		Button<StartClick>("Begin", 0, -3);
	}

	/// <summary>The HUD and the exit are made in the first level only: they carry themselves over.</summary>
	static void LevelScene(bool first)
	{
		View();
		GameObject player = Thing("Player", 0, 0);
		// The tag matters: the tests show the exit loading test1 only for a collider tagged
		// Player.
		player.tag = "Player";
		player.AddComponent<MouseFollow>();
		GUIText description = Label("Description", " ");
		if (first)
		{
			GameObject hud = new GameObject("HUD");
			hud.AddComponent<ScoreScript>().targetGuiText1 = Carried(Label("Score", ""));
			hud.AddComponent<DepthCounter>().targetGuiText = Carried(Label("Depth", ""));
			GameObject exit = Trigger("Exit", 0, -6);
			exit.AddComponent<ExitPoint>();
			exit.AddComponent<ExitDepth>();
		}
		// Each Place call puts its own ItemPlac on this object, so each intel gets its own box.
		// The intel is made at the origin, over the player, but the tests show ItemPlac placing
		// within one frame and Frame runs scripts before Touch, so no pickup happens there.
		GameObject placer = new GameObject("Item placer");
		Place(placer, Intel("Intel", description), new Vector3(-3, 0, 3), new Vector3(-1, 0, 6));
		Place(placer, Intel("Intel 2", description), new Vector3(2, 0, 3), new Vector3(3, 0, 6));
		Thing("Bag of intel", -3, -3).AddComponent<ItemLARGWdescript>().targetGui = description;
		Thing("Character", 3, -3).AddComponent<CharDescription>().targetGui = description;
		GameObject enemy = Trigger("Enemy", -6, 0);
		enemy.AddComponent<EnemyFollow>();
		enemy.AddComponent<DeathScript>();
		// These walls pen the enemy at (-6, 0) in a corridor: inner faces at x = -6.7 and -5.3,
		// ends at z = ±7. Each side wall's centre is 1.2 from the enemy, not under the 1 at which
		// Overlaps starts.
		Wall(-7.2f, 0, 1, 14);
		Wall(-4.8f, 0, 1, 14);
		Wall(-6, 7.5f, 1.4f, 1);
		Wall(-6, -7.5f, 1.4f, 1);
		// The template sits at (30, 0, 30), outside the camera's view of about ±15.4 in x and
		// ±11.5 in z, so no screen ray reaches it and it touches nothing.
		GameObject prefab = Intel("Falling intel", description);
		prefab.transform.position = new Vector3(30, 0, 30);
		RandomObj spawner = new GameObject("Spawner").AddComponent<RandomObj>();
		// Instantiate of a component returns that component's copy, and Frame moves every
		// Rigidbody by its velocity.
		spawner.item = new[] { prefab.AddComponent<Rigidbody>() };
		spawner.spawnPoints = new[] { new GameObject("Spawn point").transform, new GameObject("Spawn point 2").transform };
		spawner.spawnPoints[0].position = new Vector3(15, 0, 10);
		spawner.spawnPoints[1].position = new Vector3(18, 0, 10);
	}

	static void DeathScene()
	{
		View();
		Label("Final score", "").gameObject.AddComponent<FinalScore>();
		Label("Final depth", "").gameObject.AddComponent<FinalDepth>();
		Button<ReturnToMenu>("Menu", 0, -3);
	}

	static void HowToPlayScene()
	{
		View();
		Label("How to play", "Click to walk. Collect the intel, keep away from the guards, take the exit to go deeper.");
		Button<ReturnToMenu>("Back", 0, -3);
	}

	static void ScoresScene()
	{
		View();
		Label("Scores", "High scores");
		Button<ReturnToMenu>("Back", 0, -3);
	}

	/// <summary>The main camera, high above the origin and looking down.</summary>
	static void View()
	{
		// LookRotation of straight down gives a 90 degree tilt about x and no turn, which leaves
		// screen right as world +x and screen up as world +z.
		GameObject view = new GameObject("Main Camera") { tag = "MainCamera" };
		view.transform.position = new Vector3(0, 20, 0);
		view.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 0));
		view.AddComponent<Camera>();
	}

	static GameObject Thing(string name, float x, float z)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, 0, z);
		// Every thing gets a unit-box collider, so the mouse ray can hit it and Touch can see it
		// overlap.
		thing.AddComponent<Collider>();
		return thing;
	}

	static GameObject Trigger(string name, float x, float z)
	{
		GameObject trigger = Thing(name, x, z);
		trigger.GetComponent<Collider>().isTrigger = true;
		return trigger;
	}

	static void Wall(float x, float z, float width, float length)
	{
		Thing("Wall", x, z).GetComponent<Collider>().size = new Vector3(width, 1, length);
	}

	static GUIText Label(string name, string text)
	{
		// A label has no collider, so clicks and hovering pass through it to whatever lies below.
		GUIText label = new GameObject(name).AddComponent<GUIText>();
		label.text = text;
		return label;
	}

	/// <summary>A label that goes with the player until the death screen.</summary>
	static GUIText Carried(GUIText label)
	{
		// DeathScreen is level 4 here, the level at which the tests show DestroyTEXT removing its
		// object despite DontDestroy.
		label.gameObject.AddComponent<DontDestroy>();
		label.gameObject.AddComponent<DestroyTEXT>();
		return label;
	}

	static void Button<T>(string caption, float x, float z) where T : MonoBehaviour, new()
	{
		GameObject button = Thing(caption, x, z);
		button.AddComponent<GUIText>().text = caption;
		button.AddComponent<T>();
	}

	static GameObject Intel(string name, GUIText description)
	{
		GameObject item = Trigger(name, 0, 0);
		item.AddComponent<CollectScore>();
		item.AddComponent<itemdestroy>();
		item.AddComponent<ItmeDescript>().targetGui = description;
		return item;
	}

	static void Place(GameObject placer, GameObject item, Vector3 minPos, Vector3 maxPos)
	{
		ItemPlac place = placer.AddComponent<ItemPlac>();
		place.objects = new[] { item.transform };
		place.minPos = minPos;
		place.maxPos = maxPos;
	}

	static void Point(string name)
	{
		// First throws if no object has the name, and with duplicates picks the earliest made.
		// Example: (3, 0, 4) maps to screen (477.9, 403.9), as the depth is 20 and the view's half
		// widths there are 15.40 and 11.55.
		Vector3 at = UnityEngine.Object.FindObjectsOfType<Transform>().First(t => t.gameObject.name == name).position;
		Input.mousePosition = Camera.main.WorldToScreenPoint(at);
	}

	static void Click(string name)
	{
		// The mouse stays where it was put, so later frames keep hovering this object until
		// another Point.
		Point(name);
		Engine.Press(KeyCode.Mouse0);
		Engine.Frame(frame);
	}

	/// <summary>Clicks the object each frame, so the player follows it, until done.</summary>
	static void Walk(string name, Func<bool> done)
	{
		// Each pass points again, so a target that moves, like the enemy, is followed where it now
		// is.
		for (int i = 0; i < 1000 && !done(); i++) Click(name);
	}

	static void Show(string step)
	{
		Engine.Frame(frame);
		// Texts come in creation order among live objects, so labels carried from an earlier level
		// come before the current scene's.
		string texts = string.Join(" | ", UnityEngine.Object.FindObjectsOfType<GUIText>().Select(t => "\"" + t.text + "\""));
		Console.WriteLine(step + ": scene " + Application.loadedLevel + " \"" + Application.loadedLevelName + "\"; " + texts + (Application.hasQuit ? "; the game has quit" : ""));
	}
}
