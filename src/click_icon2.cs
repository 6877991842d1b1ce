/*
 * Opens a clothing category in hien and tells click_traiphai2 which category is shown and how many
 * variants its arrows cycle through. It also plays the aaaa sound, hides sao's lungtung child if
 * it is shown, and disables every icon's collider; click_thoat and click_thay2 enable them again.
 */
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
		GameObject.Find("aaaa").transform.audio.Play();
		Transform lungtung = GameObject.Find("sao").transform.FindChild("lungtung");
		if (lungtung.gameObject.activeSelf)
		{
			lungtung.gameObject.SetActive(false);
		}
		foreach (Transform child in this.hien.transform)
		{
			// The phai and trai arrows stay visible too. The inner block runs once per matching
			// child, but the reset below fires only on the first pass, since iconName is updated
			// right after it.
			if (child.name == base.name || child.name == "khung" || child.name == "phai" || child.name == "trai")
			{
				child.gameObject.SetActive(true);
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
				child.gameObject.SetActive(false);
			}
		}
		foreach (Transform page in GameObject.Find("icon").transform)
		{
			foreach (Transform icon in page)
			{
				icon.gameObject.collider2D.enabled = false;
			}
		}
	}
}
