/*
 * Level-select button that sets the saved unlock count to 1 when it reads 0, then opens scene
 * scenenumber only if that count is at least scenenumber minus 1.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadLevel : MonoBehaviour
{
	public int scenenumber;

	private int newgame;

	public LoadLevel()
	{
		newgame = 1;
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("LevelsUnlcoked") == 0)
		{
			PlayerPrefs.SetInt("LevelsUnlcoked", newgame);
		}
	}

	public virtual void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("LevelsUnlcoked") >= scenenumber - 1)
		{
			Application.LoadLevel(scenenumber);
		}
	}
}
