/*
 * Once Globals.levelopen is 1, a click sets panspeed to 4, quadrupling Pan's move rate, and
 * removes this object.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedUpPan : MonoBehaviour
{
	public virtual void OnMouseDown()
	{
		if (Globals.levelopen == 1)
		{
			Globals.panspeed = 4;
			UnityEngine.Object.Destroy(gameObject);
		}
	}

	public SpeedUpPan()
	{
	}
}
