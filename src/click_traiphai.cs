/*
 * Left and right arrows that step a shared page index and show only the child of icon named lan
 * plus that index.
 */
using System;
using UnityEngine;

[Serializable]
public class click_traiphai : MonoBehaviour
{
	/// <summary>
	/// Static, so every arrow instance moves the same index.
	/// </summary>
	public static int nextnumber = 1;

	public int number = 3;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		if (base.name == "phai")
		{
			click_traiphai.nextnumber++;
			// Wraps both ways: with number 3, phai from 3 goes to 4 and resets to 1, and trai from
			// 1 goes to 0 and becomes 3.
			if (click_traiphai.nextnumber > this.number)
			{
				click_traiphai.nextnumber = 1;
			}
			Transform transform = GameObject.Find("icon").transform;
			foreach (Transform transform2 in transform.transform)
			{
				if (transform2.name == "lan" + click_traiphai.nextnumber)
				{
					transform2.gameObject.SetActive(true);
				}
				else
				{
					transform2.gameObject.SetActive(false);
				}
			}
		}
		if (base.name == "trai")
		{
			click_traiphai.nextnumber--;
			if (click_traiphai.nextnumber < 1)
			{
				click_traiphai.nextnumber = this.number;
			}
			Transform transform3 = GameObject.Find("icon").transform;
			foreach (Transform transform4 in transform3.transform)
			{
				if (transform4.name == "lan" + click_traiphai.nextnumber)
				{
					transform4.gameObject.SetActive(true);
				}
				else
				{
					transform4.gameObject.SetActive(false);
				}
			}
		}
	}
}
