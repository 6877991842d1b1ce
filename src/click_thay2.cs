/*
 * Picks an item from an open category: plays the bbbb sound, toggles sao's lungtung child, shows
 * the matching item in hien and in the phukien group named after this button's parent, closes the
 * panel three levels up, and re-enables every icon collider that click_icon2 disabled.
 */
using System;
using UnityEngine;

[Serializable]
public class click_thay2 : MonoBehaviour
{
	public GameObject hien;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		Debug.Log(1111);
		this.hien.SetActive(true);
		Transform transform = GameObject.Find("bbbb").transform;
		transform.audio.Play();
		// Unlike click_icon2, which only hides lungtung, this flips its state each time.
		Transform transform2 = GameObject.Find("sao").transform.FindChild("lungtung").transform;
		if (transform2.gameObject.activeSelf)
		{
			transform2.gameObject.SetActive(false);
		}
		else
		{
			transform2.gameObject.SetActive(true);
		}
		foreach (Transform transform3 in this.hien.transform)
		{
			if (transform3.name == base.name)
			{
				transform3.gameObject.SetActive(true);
			}
			else
			{
				transform3.gameObject.SetActive(false);
			}
		}
		Transform transform4 = GameObject.Find("phukien").transform;
		foreach (Transform transform5 in transform4)
		{
			// Groups under phukien are matched by the parent's name, and items inside them by this
			// object's name.
			if (transform5.name == base.transform.parent.name)
			{
				foreach (Transform transform6 in transform5)
				{
					if (transform6.name == base.name)
					{
						transform6.gameObject.SetActive(true);
					}
					else
					{
						transform6.gameObject.SetActive(false);
					}
				}
			}
		}
		base.transform.parent.parent.parent.gameObject.SetActive(false);
		Transform transform7 = GameObject.Find("icon").transform;
		foreach (Transform transform8 in transform7.transform)
		{
			foreach (Transform transform9 in transform8.transform)
			{
				transform9.gameObject.collider2D.enabled = true;
			}
		}
	}
}
