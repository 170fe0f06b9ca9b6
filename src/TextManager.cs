/*
 * Every frame, writes Globals.score into two Text fields, the second prefixed with "Score: ".
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TextManager : MonoBehaviour
{
	public Text levelscore;

	public Text endscore;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		levelscore.text = Globals.score.ToString();
		endscore.text = "Score: " + Globals.score.ToString();
	}
}
