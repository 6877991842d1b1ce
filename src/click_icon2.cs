using System;
using UnityEngine;

[Serializable]
public class click_icon2 : MonoBehaviour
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
		Transform transform2 = GameObject.Find("sao").transform.FindChild("lungtung").transform;
		if (transform2.gameObject.activeSelf)
		{
			transform2.gameObject.SetActive(false);
		}
		foreach (Transform transform3 in this.hien.transform)
		{
			if (transform3.name == base.name || transform3.name == "khung" || transform3.name == "phai" || transform3.name == "trai")
			{
				transform3.gameObject.SetActive(true);
				// Sets how many variants click_traiphai2 cycles through: ao has 4, quan 3, the
				// listed accessories 2. Any other name leaves the previous count. A new category starts
				// again at variant 1.
				if (base.name == "ao")
				{
					click_traiphai2.number = 4;
				}
				if (base.name == "quan")
				{
					click_traiphai2.number = 3;
				}
				if (base.name == "khan" || base.name == "vong" || base.name == "toc" || base.name == "giay" || base.name == "mu" || base.name == "tui")
				{
					click_traiphai2.number = 2;
				}
				if (click_traiphai2.iconName != base.name)
				{
					click_traiphai2.nextnumber = 1;
				}
				click_traiphai2.iconName = base.name;
			}
			else
			{
				transform3.gameObject.SetActive(false);
			}
		}
		Transform transform4 = GameObject.Find("icon").transform;
		foreach (Transform transform5 in transform4.transform)
		{
			foreach (Transform transform6 in transform5.transform)
			{
				// Icons sit two levels under "icon"; all stay untappable until click_thay2 or
				// click_thoat re-enables their colliders.
				transform6.gameObject.collider2D.enabled = false;
			}
		}
	}
}
