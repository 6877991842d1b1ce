/*
 * On click, shows hien, plays the aaaa sound, hides every child of sao, keeps active in hien only
 * khung and the child named like this object, and turns off the 2D collider of each child of
 * click.
 */
using System;
using UnityEngine;

[Serializable]
public class click_icon : MonoBehaviour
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
		this.hien.SetActive(true);
		GameObject.Find("aaaa").transform.audio.Play();
		foreach (Transform child in GameObject.Find("sao").transform)
		{
			child.gameObject.SetActive(false);
		}
		foreach (Transform child in this.hien.transform)
		{
			if (child.name == base.name || child.name == "khung")
			{
				child.gameObject.SetActive(true);
			}
			else
			{
				child.gameObject.SetActive(false);
			}
		}
		foreach (Transform button in GameObject.Find("click").transform)
		{
			button.gameObject.collider2D.enabled = false;
		}
	}
}
