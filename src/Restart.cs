/*
 * On click, clears score, pan state, completion state and star thresholds in Globals, then reloads
 * the current scene.
 */
using System;
using UnityEngine;

[Serializable]
public class Restart : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Globals.score = 0;
		Globals.levelopen = 0;
		Globals.panspeed = 1;
		Globals.panover = 0;
		Globals.LevelCompleted = 0;
		Globals.OneStar = 0;
		Globals.TwoStar = 0;
		Globals.ThreeStar = 0;
		Application.LoadLevel(Application.loadedLevel);
	}
}
