using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class MusicLooper : MonoBehaviour
{
	public virtual void Awake()
	{
		// Keeps one music object across scenes; the later duplicate destroys itself.
		if (Extensions.get_length(GameObject.FindGameObjectsWithTag("Music")) > 1)
		{
			UnityEngine.Object.Destroy(gameObject);
		}
		UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
	}

	public MusicLooper()
	{
	}
}
