using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class click_thoat : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private IEnumerator OnMouseDown()
	{
		// Unity runs an IEnumerator OnMouseDown as a coroutine, so the panel closes 0.2 seconds
		// after the tap.
		yield return new WaitForSeconds(0.2f);
		Transform t = GameObject.Find("khung").transform;
		foreach (Transform child in t)
		{
			child.gameObject.SetActive(false);
		}
		Transform tatcolider = GameObject.Find("icon").transform;
		foreach (Transform transform in tatcolider.transform)
		{
			foreach (Transform transform2 in transform.transform)
			{
				transform2.gameObject.collider2D.enabled = true;
			}
		}
		t.gameObject.SetActive(false);
	}
}
