/*
 * Clicking this object loads the LevelSelect scene.
 */
using System;
using UnityEngine;

[Serializable]
public class LoadSelect : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("LevelSelect");
	}

	public LoadSelect()
	{
	}
}
