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
		Transform transform = GameObject.Find("aaaa").transform;
		transform.audio.Play();
		Transform transform2 = GameObject.Find("sao").transform;
		foreach (Transform transform3 in transform2)
		{
			transform3.gameObject.SetActive(false);
		}
		foreach (Transform transform4 in this.hien.transform)
		{
			// Shows only the child named like this icon, plus the "khung" frame; every other child
			// is hidden.
			if (transform4.name == base.name || transform4.name == "khung")
			{
				transform4.gameObject.SetActive(true);
			}
			else
			{
				transform4.gameObject.SetActive(false);
			}
		}
		Transform transform5 = GameObject.Find("click").transform;
		foreach (Transform transform6 in transform5.transform)
		{
			// Turning off colliders under "click" stops OnMouseDown on the other icons while this
			// panel is open.
			transform6.gameObject.collider2D.enabled = false;
		}
	}
}
