// The jobs of the game's scripts, through objects with the scripts on them and frames of the engine's
// stand-in. The engine's state is static and shared, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void ClickingMenuObjectsLoadsTheirScenesAndQuitQuits()
	{
		// Each call boots afresh, loads the last scene, Scores, and clicks a button with the
		// script; ReturnToMenu is thus expected to leave Scores for Menu.
		Assert.Equal("Intro", Clicked<Menu>(BuildSettings));
		Assert.Equal("test", Clicked<StartClick>(BuildSettings));
		Assert.Equal("HowToPlay", Clicked<OpenHTP>(BuildSettings));
		Assert.Equal("Scores", Clicked<OpenScore>(BuildSettings));
		Assert.Equal("Menu", Clicked<ReturnToMenu>(BuildSettings));
		// Boot clears the quit flag, so this reads the state left by the ReturnToMenu run alone.
		Assert.False(Application.hasQuit);
		Clicked<QuitScript>(BuildSettings);
		Assert.True(Application.hasQuit);
	}

	[Fact]
	public void ASceneMissingFromTheBuildSettingsLoadsNothing()
	{
		// Scores is the last listed scene, so the click happens there; Intro is not listed, so
		// Load writes an error and the scene stays.
		Assert.Equal("Scores", Clicked<Menu>("Menu", "test", "Scores"));
	}

	[Fact]
	public void ClickTurnsThePlayerToThePointOnItsPlaneAndWalksThereAt5PerSecond()
	{
		// Engine.Boot with no scenes loads nothing, so the test builds its own camera and objects.
		Engine.Boot();
		View();
		GameObject player = Thing("Player", new Vector3(0, 1, 0));
		player.AddComponent<MouseFollow>();
		// The player stands at y = 1, so the target (3, 1, 4) lies at its own height, 5 away. A
		// 0.2 s frame at 5 per second covers 1 unit: (0.6, 1, 0.8), facing (0.6, 0, 0.8).
		Point(new Vector3(3, 1, 4));
		Engine.Press(KeyCode.Mouse0);
		Engine.Frame(0.2f);
		Near(new Vector3(0.6f, 1, 0.8f), player.transform.position);
		Near(new Vector3(0.6f, 0, 0.8f), player.transform.forward);
		// Five more frames could cover 5 units; the 4 left are reached and the player stops on the
		// target.
		Frames(5, 0.2f);
		Near(new Vector3(3, 1, 4), player.transform.position);
	}

	[Fact]
	public void ClickWhoseRayMissesThePlaneKeepsTheTarget()
	{
		Engine.Boot();
		View();
		GameObject player = Thing("Player", Vector3.zero);
		player.AddComponent<MouseFollow>();
		Point(new Vector3(4, 0, 0));
		Engine.Press(KeyCode.Mouse0);
		Engine.Frame(0.2f);
		// From below, looking down, the ray runs away from the ground and meets the player's plane
		// at no positive distance, so the press in the next frame must leave the target at (4, 0,
		// 0).
		Camera.main.transform.position = new Vector3(0, -20, 0);
		Engine.Press(KeyCode.Mouse0);
		// 1.2 s in all at 5 per second is more than the 4 units, so the player ends on the old
		// target.
		Frames(5, 0.2f);
		Near(new Vector3(4, 0, 0), player.transform.position);
	}

	[Fact]
	public void EnemyWalksForwardAtMoveSpeedWhileNothingIsAhead()
	{
		Engine.Boot();
		EnemyFollow enemy = Thing("Enemy", Vector3.zero).AddComponent<EnemyFollow>();
		// Reaching z = 1 in 0.5 s means 2 per second along the default forward. Physics.Raycast
		// skips a collider that holds the ray's start, so the enemy's own box is no obstacle.
		Engine.Frame(0.5f);
		Near(new Vector3(0, 0, 1), enemy.transform.position);
	}

	[Theory]
	[InlineData(-1.2f, -1, 1)]
	[InlineData(1.2f, 1, -1)]
	[InlineData(9f, -1, -1)]
	public void EnemyFacingAWallTurnsOnTheSpotAwayFromTheSideWallOrKeepsItsLastDirection(float sideWallX, int moveDir, int turn)
	{
		// The wall at 4 blocks the way ahead; a side wall 1.2 off stands beside the enemy without
		// overlapping it. In the first two rows moveDir is opposite the expected turn, so the turn
		// must come from the wall; the wall at x = 9 leaves moveDir to decide.
		Engine.Boot();
		Thing("Wall ahead", new Vector3(0, 0, 4));
		Thing("Side wall", new Vector3(sideWallX, 0, 0));
		EnemyFollow enemy = Thing("Enemy", Vector3.zero).AddComponent<EnemyFollow>();
		enemy.moveDir = moveDir;
		// A 0.01 s frame keeps the position check tight: the enemy must turn without moving.
		Engine.Frame(0.01f);
		Near(Vector3.zero, enemy.transform.position);
		Assert.Equal(turn, Math.Sign(enemy.transform.forward.x));
	}

	[Fact]
	public void ItemPlacPutsEachObjectInsideTheBox()
	{
		Engine.Boot();
		Transform[] objects = { new GameObject("a").transform, new GameObject("b").transform };
		ItemPlac place = new GameObject("Placer").AddComponent<ItemPlac>();
		place.objects = objects;
		place.minPos = new Vector3(1, 2, 3);
		place.maxPos = new Vector3(4, 5, 6);
		Engine.Frame(0.1f);
		foreach (Transform placed in objects)
		{
			// InRange includes both ends, as does Random.Range for floats, so the box's faces are
			// allowed.
			Assert.InRange(placed.position.x, 1, 4);
			Assert.InRange(placed.position.y, 2, 5);
			Assert.InRange(placed.position.z, 3, 6);
		}
	}

	[Fact]
	public void AnyColliderEnteringIntelAddsTenAndDestroysIt()
	{
		Engine.Boot();
		// The score is static and survives Boot, so each test that reads it sets it first.
		ScoreScript.score = 100;
		GameObject item = Thing("Intel", Vector3.zero, true);
		item.AddComponent<CollectScore>();
		item.AddComponent<itemdestroy>();
		// Only the intel is a trigger, which is enough for Touch. Its Destroy acts at the end of
		// Enter's second frame, so no CollectScore is left to find.
		Enter(Thing("Box", new Vector3(5, 0, 0)));
		Assert.Equal(110, ScoreScript.score);
		Assert.Empty(UnityEngine.Object.FindObjectsOfType<CollectScore>());
	}

	[Fact]
	public void ScoreLabelShowsTheScoreSurvivesLoadsAndRefreshesAtOnceAtLevel4()
	{
		// Level 4 sets the score to 7 when it is built, so the label reads 7 only if refreshed
		// after the load.
		Engine.Boot(("a", View), ("b", View), ("c", View), ("d", View), ("DeathScreen", () => ScoreScript.score = 7));
		ScoreScript.score = 100;
		GameObject hud = new GameObject("HUD");
		GUIText label = hud.AddComponent<GUIText>();
		hud.AddComponent<ScoreScript>().targetGuiText1 = label;
		Engine.Frame(0.1f);
		Assert.Equal("Score: 100", label.text);
		// The load happens at the end of the next frame, followed there by OnLevelWasLoaded with
		// no Update after it, so the label must be written on that message. The HUD has no
		// DontDestroy, so one ScoreScript left shows it kept its own object and made no second.
		Application.LoadLevel(4);
		Engine.Frame(0.1f);
		Assert.Equal("Score: 7", label.text);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<ScoreScript>());
	}

	[Fact]
	public void PlayerEnteringTheExitLoadsTest1AndTheDepthGoesUpBy2()
	{
		Boot("test", "test1");
		// Depth is static too, so it is set before the run.
		DepthCounter.depth = 1;
		Exit();
		GameObject hud = new GameObject("HUD");
		hud.AddComponent<DepthCounter>().targetGuiText = hud.AddComponent<GUIText>();
		GameObject player = Thing("Player", new Vector3(5, 0, 0));
		player.tag = "Player";
		// The exit asks for the load in Enter's second frame, where it also takes effect; the
		// frame after lets DepthCounter write its label. Test1 here builds only a camera, so the
		// one ExitDepth found is the exit carried over.
		Enter(player);
		Engine.Frame(0.1f);
		Assert.Equal("test1", Application.loadedLevelName);
		Assert.Equal("Depth: 3", hud.GetComponent<GUIText>().text);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<ExitDepth>());
	}

	[Fact]
	public void ExitIgnoresAColliderNotTaggedPlayerButItsDepthStillCounts()
	{
		Boot("test", "test1");
		DepthCounter.depth = 1;
		Exit();
		// The box keeps the default tag, Untagged.
		Enter(Thing("Box", new Vector3(5, 0, 0)));
		Assert.Equal("test", Application.loadedLevelName);
		Assert.Equal(3, DepthCounter.depth);
	}

	[Fact]
	public void EnteringADeathTriggerShowsTheFinalScoreAndDepth()
	{
		Engine.Boot(("test", View), ("DeathScreen", () => { Label<FinalScore>(); Label<FinalDepth>(); }));
		ScoreScript.score = 120;
		DepthCounter.depth = 5;
		// The player here is untagged, so the death trigger is expected to act on any collider.
		Thing("Enemy", Vector3.zero, true).AddComponent<DeathScript>();
		Enter(Thing("Player", new Vector3(5, 0, 0)));
		// This frame runs Start on the death screen's labels so they hold text; both formats put a
		// space before the colon, unlike the HUD's.
		Engine.Frame(0.1f);
		Assert.Equal("DeathScreen", Application.loadedLevelName);
		Assert.Equal(new[] { "Score : 120", "Depth : 5" }, UnityEngine.Object.FindObjectsOfType<GUIText>().Select(t => t.text));
	}

	[Fact]
	public void HighScoreCarriesEntriesDownPutsAnEqualScoreBelowAndFillsTheRest()
	{
		Engine.Boot();
		HighScore table = new GameObject("Table").AddComponent<HighScore>();
		// 50, 30, 40, 40 in that order: the second 40 goes under the first, and each insert moves
		// lower entries down a slot.
		table.AddScore("a", 50);
		table.AddScore("b", 30);
		table.AddScore("c", 40);
		table.AddScore("d", 40);
		Assert.Equal(new[] { 50, 40, 40, 30, 0, 0, 0, 0, 0, 0 }, Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetInt(i + "HScore")));
		Assert.Equal(new[] { "a", "c", "d", "b", "", "", "", "", "", "" }, Enumerable.Range(0, 10).Select(i => PlayerPrefs.GetString(i + "HScoreName")));
		// GetInt and GetString read 0 and "" for absent keys too, so only HasKey on slot 9 shows
		// the empty slots were written.
		Assert.True(PlayerPrefs.HasKey("9HScore") && PlayerPrefs.HasKey("9HScoreName"));
	}

	[Fact]
	public void HoveringShowsDescriptionsAndLeavingClearsThem()
	{
		Engine.Boot();
		View();
		GUIText label = new GameObject("Label").AddComponent<GUIText>();
		Thing("Intel", Vector3.zero).AddComponent<ItmeDescript>().targetGui = label;
		Thing("Bag", new Vector3(3, 0, 0)).AddComponent<ItemLARGWdescript>().targetGui = label;
		CharDescription character = Thing("Character", new Vector3(-3, 0, 0)).AddComponent<CharDescription>();
		character.targetGui = label;
		// Each Hover points and runs a 0.5 s frame; pointing at (0, 0, 5), empty ground, ends the
		// previous hover with OnMouseExit.
		Assert.Equal("You see a piece of Intel", Hover(Vector3.zero, label));
		Assert.Equal(" ", Hover(new Vector3(0, 0, 5), label));
		Assert.Equal("You see a Bag of important Intel", Hover(new Vector3(3, 0, 0), label));
		Assert.Equal(" ", Hover(new Vector3(0, 0, 5), label));
		Assert.Contains(character.myRandomWord, character.myWords);
		Assert.Equal(" " + character.myRandomWord, Hover(new Vector3(-3, 0, 0), label));
		Assert.Equal(" " + character.myRandomWord, Hover(new Vector3(0, 0, 5), label));
		// The character's word outlasts the 0.5 s hover-away frame and this 1.5 s frame, and is
		// cleared by the next 0.5 s.
		Engine.Frame(1.5f);
		Assert.Equal(" " + character.myRandomWord, label.text);
		Engine.Frame(0.5f);
		Assert.Equal(" ", label.text);
	}

	[Fact]
	public void SpawnerCopiesAnItemAtASpawnPointAfter1AndAHalfSecondsPushesItAlongMinusZAndWaits()
	{
		Engine.Boot();
		RandomObj spawner = new GameObject("Spawner").AddComponent<RandomObj>();
		// The template sits far below, away from the spawn point, and comes first among the
		// bodies, so the copy is at index 1.
		spawner.item = new[] { Thing("Item", new Vector3(0, -50, 0)).AddComponent<Rigidbody>() };
		spawner.spawnPoints = new[] { new GameObject("Spawn point").transform };
		spawner.spawnPoints[0].position = new Vector3(1, 2, 3);
		// Nothing by 1 s; the third 0.5 s frame, at 1.5 s, brings the copy, already 5 along -z
		// because Frame moves bodies after scripts and coroutines run.
		Frames(2, 0.5f);
		Assert.Single(UnityEngine.Object.FindObjectsOfType<Rigidbody>());
		Engine.Frame(0.5f);
		Near(new Vector3(1, 2, -2), UnityEngine.Object.FindObjectsOfType<Rigidbody>()[1].transform.position);
		// Then the spawner waits: two bodies through 2 more seconds, a third on the frame after.
		Frames(4, 0.5f);
		Assert.Equal(2, UnityEngine.Object.FindObjectsOfType<Rigidbody>().Length);
		Engine.Frame(0.5f);
		Assert.Equal(3, UnityEngine.Object.FindObjectsOfType<Rigidbody>().Length);
	}

	[Fact]
	public void IntroTextFadesAndSpaceBlanksItAndClearsTheFlag()
	{
		Engine.Boot();
		GUIText text = Label<IntroText>();
		text.text = "Story";
		text.gameObject.AddComponent<TextHide>();
		SpaceButton space = text.gameObject.AddComponent<SpaceButton>();
		// The flag is private, so it is read by reflection.
		FieldInfo keysEnabled = typeof(SpaceButton).GetField("isKeysEnabled", BindingFlags.NonPublic | BindingFlags.Instance);
		Frames(3, 0.5f);
		float alpha = text.material.color.a;
		Assert.InRange(alpha, 0.99f, 0.99999f);
		// Three 0.5 s frames at 0.00001 per second: 1 - 0.000015 = 0.999985.
		Assert.Equal(1 - 3 * 0.5f * 0.00001f, alpha, 6);
		Assert.Equal("Story", text.text);
		Assert.True((bool) keysEnabled.GetValue(space));
		Engine.Press(KeyCode.Space);
		Engine.Frame(0.5f);
		Assert.True(text.material.color.a < alpha);
		Assert.Equal(" ", text.text);
		Assert.False((bool) keysEnabled.GetValue(space));
	}

	[Fact]
	public void JumpSetsDepthNumberAndSceneCounterCountsShowsAndLogsThePresses()
	{
		Engine.Boot();
		GUIText number = Label<DepthNumber>(), counter = Label<SceneCounter>();
		StringWriter log = new StringWriter();
		TextWriter output = Console.Out;
		Console.SetOut(log);
		try
		{
			// Frame clears pressed keys at its end, so the second frame sees no Space and each
			// press counts once.
			Engine.Press(KeyCode.Space);
			Engine.Frame(0.1f);
			Engine.Frame(0.1f);
			Engine.Press(KeyCode.Space);
			Engine.Frame(0.1f);
		}
		finally
		{
			Console.SetOut(output);
		}
		// DepthNumber still reads 1 after two presses while SceneCounter counts to 2; Debug.Log
		// writes to Console.Out, which the writer caught until finally restored it.
		Assert.Equal("Depth : 1", number.text);
		Assert.Equal("DEPTH : 2", counter.text);
		Assert.Equal(new[] { "1", "1", "2" }, log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries));
	}

	[Fact]
	public void DontDestroyKeepsItsObjectAcrossLoads()
	{
		Boot("a", "b");
		GameObject kept = new GameObject("Kept");
		kept.AddComponent<DontDestroy>();
		GameObject left = new GameObject("Left");
		Application.LoadLevel(1);
		Engine.Frame(0.1f);
		Assert.Contains(kept.transform, UnityEngine.Object.FindObjectsOfType<Transform>());
		Assert.DoesNotContain(left.transform, UnityEngine.Object.FindObjectsOfType<Transform>());
	}

	[Fact]
	public void AtLevel4DontDestroyLeavesItsObjectWhileDestroyTextTakesItsOwn()
	{
		Boot("a", "b", "c", "d", "e");
		GameObject kept = new GameObject("Kept");
		kept.AddComponent<DontDestroy>();
		GameObject text = new GameObject("Text");
		text.AddComponent<DontDestroy>();
		text.AddComponent<DestroyTEXT>();
		Application.LoadLevel(4);
		Frames(2, 0.1f);
		// Frame destroys before a load's OnLevelWasLoaded, so a Destroy made on that message waits
		// for the end of the next frame; hence two frames.
		Assert.Null(kept.GetComponent<DontDestroy>());
		// Destroying DontDestroy leaves its object's kept mark, so the object also lives through
		// the later load.
		Assert.Contains(kept.transform, UnityEngine.Object.FindObjectsOfType<Transform>());
		Assert.DoesNotContain(text.transform, UnityEngine.Object.FindObjectsOfType<Transform>());
		Application.LoadLevel(1);
		Engine.Frame(0.1f);
		Assert.Contains(kept.transform, UnityEngine.Object.FindObjectsOfType<Transform>());
	}

	static readonly string[] BuildSettings = { "Menu", "Intro", "test", "test1", "DeathScreen", "HowToPlay", "Scores" };

	/// <summary>Boots on the last of these scenes, each with a camera, and clicks an object with the script on it.</summary>
	static string Clicked<T>(params string[] scenes) where T : MonoBehaviour, new()
	{
		// Boot has loaded index 0 already; this load takes effect only at the end of the next
		// frame, so the button is made after it and not swept away.
		Boot(scenes);
		Application.LoadLevel(scenes.Length - 1);
		Engine.Frame(0.1f);
		GameObject button = Thing("Button", Vector3.zero);
		button.AddComponent<T>();
		Point(Vector3.zero);
		Engine.Press(KeyCode.Mouse0);
		Engine.Frame(0.1f);
		return Application.loadedLevelName;
	}

	static void Boot(params string[] scenes)
	{
		// The cast gives the tuples the Action type that Boot takes.
		Engine.Boot(scenes.Select(name => (name, (Action) View)).ToArray());
	}

	static void View()
	{
		GameObject view = new GameObject("Main Camera") { tag = "MainCamera" };
		view.transform.position = new Vector3(0, 20, 0);
		view.transform.rotation = Quaternion.LookRotation(new Vector3(0, -1, 0));
		view.AddComponent<Camera>();
	}

	static GameObject Thing(string name, Vector3 position, bool trigger = false)
	{
		GameObject thing = new GameObject(name);
		thing.transform.position = position;
		// Touch reports a pair only when at least one of the two is a trigger.
		thing.AddComponent<Collider>().isTrigger = trigger;
		return thing;
	}

	static void Exit()
	{
		// At the origin, where Enter brings the visitor.
		GameObject exit = Thing("Exit", Vector3.zero, true);
		exit.AddComponent<ExitPoint>();
		exit.AddComponent<ExitDepth>();
	}

	/// <summary>A frame apart, then moves the visitor onto the origin for a frame.</summary>
	static void Enter(GameObject visitor)
	{
		// The first frame runs the new scripts' Start while the two are apart, so the overlap
		// comes in a frame of its own.
		Engine.Frame(0.1f);
		visitor.transform.position = Vector3.zero;
		Engine.Frame(0.1f);
	}

	static GUIText Label<T>() where T : MonoBehaviour, new()
	{
		GameObject holder = new GameObject(typeof(T).Name);
		// The GUIText goes on first, so it already exists when the script's Awake runs on adding.
		GUIText label = holder.AddComponent<GUIText>();
		holder.AddComponent<T>();
		return label;
	}

	static string Hover(Vector3 at, GUIText label)
	{
		Point(at);
		Engine.Frame(0.5f);
		return label.text;
	}

	static void Point(Vector3 at)
	{
		// Needs a MainCamera in the scene; the mouse then stays there for every later frame.
		Input.mousePosition = Camera.main.WorldToScreenPoint(at);
	}

	static void Frames(int count, float seconds)
	{
		for (int i = 0; i < count; i++) Engine.Frame(seconds);
	}

	static void Near(Vector3 expected, Vector3 actual)
	{
		// Three decimal places allow for float rounding in the quaternion and ray math.
		Assert.Equal(expected.x, actual.x, 3);
		Assert.Equal(expected.y, actual.y, 3);
		Assert.Equal(expected.z, actual.z, 3);
	}
}
