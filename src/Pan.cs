using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class Pan : MonoBehaviour
{
	public Vector3 pointB;

	public virtual IEnumerator Start()
	{
		Vector3 pointA = transform.position;
		yield return StartCoroutine(MoveObject(transform, pointA, pointB, 5f));
	}

	public virtual IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		float i = 0;
		while (i < 1)
		{
			// Fraction of the path per second, e.g. panspeed 1 over time 5 gives 0.1, so ten seconds;
			// panspeed 4 gives two and a half.
			// Reads panspeed each frame so a tap mid-move speeds up the remaining travel.
			i += Time.deltaTime * Globals.panspeed / time / 2;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
		if (!(i < 1))
		{
			// Marks the pan finished and restores normal speed for the next move.
			Globals.panover = 1;
			Globals.panspeed = 1;
		}
	}
}
