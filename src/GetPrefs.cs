/*
 * At start, copies the saved unlock count into Globals.levelsunlocked.
 */
using System;
using UnityEngine;

[Serializable]
public class GetPrefs : MonoBehaviour
{
	public virtual void Start()
	{
		Globals.levelsunlocked = PlayerPrefs.GetInt("LevelsUnlcoked");
	}
}
