/*
 * Clicking this object's collider loads the scene named MainMenu.
 */
using System;
using UnityEngine;

[Serializable]
public class BackToMenu : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		Application.LoadLevel("MainMenu");
	}

	public BackToMenu()
	{
	}
}
