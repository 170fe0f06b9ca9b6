/*
 * xUnit tests that drive Host.Command the way a typed line would and then check the loaded scene,
 * active objects, sounds, PlayerPrefs and Globals. The constructor relaunches from the main menu
 * before every test, with progress seeded as 0. Launch can also be called partway through a test
 * to start again with different progress.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class, so the tests run one at a time over the static engine, Globals and PlayerPrefs.
public class Jobs
{
	/// <summary>
	/// The tests seed and read saved progress under exactly this key.
	/// </summary>
	private const string Progress = "LevelsUnlcoked";

	public Jobs()
	{
		Launch(0);
	}

	/// <summary>
	/// Clears PlayerPrefs and levelsunlocked and restarts at scene 0; score, LevelCompleted,
	/// panover, panspeed and the star fields are not reset here.
	/// </summary>
	private static void Launch(int progress)
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt(Progress, progress);
		Globals.levelsunlocked = 0;
		Engine.Run(Host.Scenes);
	}

	private static void Do(params string[] commands)
	{
		foreach (var c in commands)
		{
			Host.Command(c);
		}
	}

	/// <summary>
	/// Throws if the object is hidden or missing, because Find gives null, and also if it has no T
	/// or more than one.
	/// </summary>
	private static T Part<T>(string name) => GameObject.Find(name).components.OfType<T>().Single();

	/// <summary>
	/// True only when every named object is loaded and active; with no names it is true.
	/// </summary>
	private static bool Shown(params string[] names) => names.All(n => GameObject.Find(n) != null);

	[Fact]
	public void SceneButtonsOpenTheirScenes()
	{
		Do("click Play");
		Assert.Equal(1, Application.loadedLevel);
		Do("click Back");
		Assert.Equal(0, Application.loadedLevel);
		// Play loads scene 1, Level1 loads scene 2, and after 30 frames Next is expected to load
		// scene 3.
		Do("click Play", "click Level1", "set LevelCompleted 1", "wait 3", "click Next");
		Assert.Equal(3, Application.loadedLevel);
		Do("set LevelCompleted 1", "wait 3", "click Menu");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LevelSelectOpensOnlyUnlockedLevels()
	{
		// With progress seeded as 0 by the constructor, clicking Level2 leaves scene 1 loaded.
		Do("click Play", "click Level2");
		Assert.Equal(1, PlayerPrefs.GetInt(Progress));
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal("open", Part<SpriteRenderer>("Level1").sprite.name);
		Assert.Equal("locked", Part<SpriteRenderer>("Level2").sprite.name);
		Do("click Level1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void PassedLevelShowsEarnedStarsAndSavesProgress()
	{
		// Level 1 needs 10, 20 and 30, so a score of 25 earns two stars and Star3 stays hidden.
		Do("click Play", "click Level1", "set score 25", "set LevelCompleted 1", "wait 3");
		var sound = Part<AudioSource>("LevelManager");
		Assert.True(sound.isPlaying && sound.clip.name == "win");
		Assert.True(Shown("Passed", "Star1", "Star2", "Next", "Menu", "Replay"));
		Assert.False(Shown("Star3") || Shown("Failed"));
		Assert.Equal(2, PlayerPrefs.GetInt(Progress));
		// Passing Level1 with progress already at 3 leaves it at 3.
		Launch(3);
		Do("click Play", "click Level1", "set LevelCompleted 1", "wait 3");
		Assert.Equal(3, PlayerPrefs.GetInt(Progress));
	}

	[Fact]
	public void FailedLevelOffersMenuAndReplayOnly()
	{
		Do("click Play", "click Level1", "set LevelCompleted 2", "wait 3");
		var sound = Part<AudioSource>("LevelManager");
		Assert.True(sound.isPlaying && sound.clip.name == "fail");
		Assert.True(Shown("Failed", "Menu", "Replay"));
		Assert.False(Shown("Next") || Shown("Passed"));
		Assert.Equal(1, PlayerPrefs.GetInt(Progress));
	}

	[Fact]
	public void CameraPansToPointBAndSpeedsUpOnce()
	{
		// 90 frames are not enough for the pan to finish; 15 more frames are.
		Do("click Play", "click Level1", "wait 9");
		Assert.Equal(0, Globals.panover);
		Do("wait 1.5");
		Assert.Equal(1, Globals.panover);
		Assert.Equal(20, GameObject.Find("Camera").transform.position.x);
		Launch(1);
		Do("click Play", "click Level1", "click SpeedUp");
		Assert.True(Shown("SpeedUp"));
		// Five frames pass between the two clicks.
		Do("wait 0.5", "click SpeedUp");
		Assert.False(Shown("SpeedUp"));
		Assert.Equal(4, Globals.panspeed);
		Do("wait 2.5");
		Assert.Equal(1, Globals.panover);
		Assert.Equal(1, Globals.panspeed);
	}

	[Fact]
	public void ScoreLabelsShowTheScore()
	{
		Do("click Play", "click Level1", "set score 7");
		var labels = Part<TextManager>("Score");
		Assert.Equal("7", labels.levelscore.text);
		Assert.Equal("Score: 7", labels.endscore.text);
	}

	[Fact]
	public void ReplayClearsAndReloadsTheLevel()
	{
		Do("click Play", "click Level1", "set score 25", "set LevelCompleted 1", "wait 3", "click Replay");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(0, Globals.score + Globals.LevelCompleted);
		// 10 is Level1's OneStarScore, 10 × 1.
		Assert.Equal(10, Globals.OneStar);
		Assert.False(Shown("Passed"));
	}

	[Fact]
	public void MusicCarriesOverWithOneCopy()
	{
		Do("click Play");
		Assert.True(Shown("Music"));
		Do("click Back");
		// After going back to the menu, exactly one object named Music remains loaded.
		Assert.Single(Engine.objects, g => g.name == "Music");
	}
}
