/*
 * Static counters and flags shared by the scripts; the host's set command writes them by name.
 */
using System;

[Serializable]
public class Globals
{
	public static int score;

	public static int levelopen;

	public static int panspeed;

	public static int panover;

	public static int LevelCompleted;

	public static int OneStar;

	public static int TwoStar;

	public static int ThreeStar;

	public static int levelsunlocked;
}
