/*
 * At start, swaps in spriteImage when the saved unlock count reaches number, for example a count
 * of 3 with number 3.
 */
using System;
using UnityEngine;

[Serializable]
public class Locked : MonoBehaviour
{
	public int number;

	public Sprite spriteImage;

	public Locked()
	{
	}

	public virtual void Start()
	{
		if (PlayerPrefs.GetInt("LevelsUnlcoked") >= number)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = spriteImage;
		}
	}
}
