// A small replacement for the iTween tweening plug-in, which no registry serves: only MoveTo, the member
// that the scripts call, moving the object in a straight line to the position over the given seconds.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
	public static void MoveTo(GameObject target, Vector3 position, float time)
	{
		Engine.Resume(iTween.Move(target.transform, position, time));
	}

	private static IEnumerator Move(Transform transform, Vector3 position, float time)
	{
		Vector3 start = transform.position;
		double began = Engine.time;
		float done;
		while ((done = time > 0f ? (float)Math.Min(1.0, (Engine.time - began) / time) : 1f) < 1f)
		{
			transform.position = new Vector3(start.x + (position.x - start.x) * done, start.y + (position.y - start.y) * done, start.z + (position.z - start.z) * done);
			yield return null;
		}
		transform.position = position;
	}
}
