/*
 * Keeps one music object across scene loads: if more than one object tagged Music exists when this
 * wakes, this one is destroyed.
 */
using System;
using UnityEngine;

[Serializable]
public class MusicLooper : MonoBehaviour
{
	public virtual void Awake()
	{
		if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public MusicLooper()
	{
	}
}
