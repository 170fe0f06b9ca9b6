/*
 * Copies the thresholds set on this component into Globals in Awake, before LevelManager's Start
 * and its pass check read them.
 */
using System;
using UnityEngine;

[Serializable]
public class StarScores : MonoBehaviour
{
	public int OneStarScore;

	public int TwoStarScore;

	public int ThreeStarScore;

	public virtual void Awake()
	{
		Globals.OneStar = OneStarScore;
		Globals.TwoStar = TwoStarScore;
		Globals.ThreeStar = ThreeStarScore;
	}

	public StarScores()
	{
	}
}
