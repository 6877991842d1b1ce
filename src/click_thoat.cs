/*
 * Close button: waits 0.2 s, hides khung and all its children, then re-enables every icon
 * collider.
 */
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

	/// <summary>
	/// Returning IEnumerator makes Unity run this handler as a coroutine, so the wait works.
	/// </summary>
	private IEnumerator OnMouseDown()
	{
		yield return new WaitForSeconds(0.2f);
		Transform khung = GameObject.Find("khung").transform;
		foreach (Transform child in khung)
		{
			child.gameObject.SetActive(false);
		}
		foreach (Transform page in GameObject.Find("icon").transform)
		{
			foreach (Transform icon in page)
			{
				icon.gameObject.collider2D.enabled = true;
			}
		}
		khung.gameObject.SetActive(false);
	}
}
