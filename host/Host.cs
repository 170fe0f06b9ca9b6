// The host program: plays Unity's part for the scripts in src/. It builds each scene's objects in code, loads
// scene 0, then reads one command a line (click NAME, wait SECONDS, set FIELD VALUE) and after each prints the
// loaded scene and its active objects.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Each entry's index is the scene number used by Application.LoadLevel and
	/// Application.loadedLevel: 0 MainMenu, 1 LevelSelect, 2 to 4 Level1 to Level3. Each build runs
	/// again on every load, so a scene always starts with new objects.
	/// </summary>
	public static readonly (string name, Func<GameObject[]> build)[] Scenes =
	{
		("MainMenu", () => new[] { new GameObject("Play", new LoadSelect()), new GameObject("Music", new MusicLooper()) { tag = "Music" } }),
		("LevelSelect", LevelSelect),
		("Level1", () => Level(1)),
		("Level2", () => Level(2)),
		("Level3", () => Level(3)),
	};

	private static GameObject[] LevelSelect()
	{
		// Range(2, 3) gives i = 2, 3, 4, so i = 3 makes a button named "Level2" with scenenumber 3
		// and Locked number 2; every button starts with the "locked" sprite and carries "open" as
		// the other one.
		return new[] { new GameObject("Prefs", new GetPrefs()), new GameObject("Back", new BackToMenu()) }
			.Concat(Enumerable.Range(2, 3).Select(i => new GameObject(Scenes[i].name, new LoadLevel { scenenumber = i }, new Locked { number = i - 1, spriteImage = new Sprite { name = "open" } }, new SpriteRenderer { sprite = new Sprite { name = "locked" } })))
			.ToArray();
	}

	private static GameObject[] Level(int n)
	{
		// The same two Text instances are placed on objects and handed to TextManager: label on
		// Score, end on the hidden Panel, so the printout shows end only once Panel is active.
		Text label = new Text(), end = new Text();
		var camera = new Camera();
		// The order matters, because the manager's fields below are taken from this array by
		// index.
		var hidden = new[] { new GameObject("Passed"), new GameObject("Failed"), new GameObject("Panel", end), new GameObject("Empty1"), new GameObject("Empty2"), new GameObject("Empty3"), new GameObject("Star1"), new GameObject("Star2"), new GameObject("Star3"), new GameObject("Next", new NextLevel()), new GameObject("Menu", new Menu()), new GameObject("Replay", new Restart()) };
		foreach (var g in hidden)
		{
			// Inactive objects are skipped by Find, by clicks and by the printout until something
			// activates them.
			g.SetActive(false);
		}
		var manager = new LevelManager { Cammy = camera, clippers = new[] { new AudioClip { name = "win" }, new AudioClip { name = "fail" } }, PassText = hidden[0], FailText = hidden[1], Paper = hidden[2], GC1 = hidden[3], GC2 = hidden[4], GC3 = hidden[5], C1 = hidden[6], C2 = hidden[7], C3 = hidden[8], next = hidden[9], menu = hidden[10], replay = hidden[11] };
		// Star thresholds grow with the level number: Level2 needs 20, 40 and 60.
		return new[]
		{
			new GameObject("Stars", new StarScores { OneStarScore = 10 * n, TwoStarScore = 20 * n, ThreeStarScore = 30 * n }),
			new GameObject("Camera", camera, new Pan { pointB = new Vector3(20, 0, 0) }),
			new GameObject("SpeedUp", new SpeedUpPan()),
			new GameObject("Score", label, new TextManager { levelscore = label, endscore = end }),
			new GameObject("LevelManager", new AudioSource(), manager),
		}.Concat(hidden).ToArray();
	}

	public static void Command(string line)
	{
		// The two empty strings make words[1] and words[2] exist for short lines; an empty line
		// matches nothing and only runs one frame.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").Append("").ToArray();
		int frames = 1;
		if (words[0] == "click")
		{
			// Every MonoBehaviour on the object gets OnMouseDown; an unknown or inactive name does
			// nothing.
			GameObject.Find(words[1])?.components.OfType<MonoBehaviour>().ToList().ForEach(b => b.Send("OnMouseDown"));
		}
		if (words[0] == "wait")
		{
			// Frames are 0.1 s, so "wait 3" runs 30 frames and "wait 0.04" rounds to 0 and is
			// raised to 1.
			frames = Math.Max(1, (int)Math.Round(float.Parse(words[1]) * 10));
		}
		if (words[0] == "set")
		{
			// Only public static fields of Globals match; an unknown name is ignored, while a
			// value that is not an integer throws.
			typeof(Globals).GetField(words[1])?.SetValue(null, int.Parse(words[2]));
		}
		// Every command runs at least one frame, so a scene chosen by a click is loaded before the
		// printout.
		for (; frames > 0; frames--)
		{
			Engine.Frame(0.1f);
		}
	}

	public static void Main()
	{
		Engine.Run(Scenes);
		// The loop starts with an empty line, which prints the first scene, and stops when input
		// ends and ReadLine returns null.
		for (string line = ""; line != null; line = Console.ReadLine())
		{
			Command(line);
			Console.WriteLine("scene " + Scenes[Application.loadedLevel].name);
			foreach (var g in Engine.objects.Where(g => g.activeSelf))
			{
				// Text shows its quoted text, SpriteRenderer its sprite name, and Transform its
				// position unless that is (0, 0, 0), e.g. " at (20.0, 0.0, 0.0)".
				Console.WriteLine("  " + g.name + string.Concat(g.components.Select(c => c is Text t ? " \"" + t.text + "\"" : c is SpriteRenderer r ? " sprite " + r.sprite.name : c is Transform x && !x.position.Equals(default(Vector3)) ? " at " + x.position : "")));
			}
		}
	}
}
