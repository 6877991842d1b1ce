/*
 * Category variant arrows: step the shared nextnumber within 1 to number, wrapping, then show only
 * the child of khung's iconName child named iconName_nextnumber; click_icon2 sets these statics.
 */
using System;
using UnityEngine;

[Serializable]
public class click_traiphai2 : MonoBehaviour
{
	public static string iconName;

	public static int nextnumber = 1;

	public static int number;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		if (base.name == "trai")
		{
			click_traiphai2.nextnumber--;
			if (click_traiphai2.nextnumber < 1)
			{
				click_traiphai2.nextnumber = click_traiphai2.number;
			}
		}
		if (base.name == "phai")
		{
			click_traiphai2.nextnumber++;
			if (click_traiphai2.nextnumber > click_traiphai2.number)
			{
				click_traiphai2.nextnumber = 1;
			}
		}
		Transform category = GameObject.Find("khung").transform.FindChild(click_traiphai2.iconName);
		foreach (Transform variant in category)
		{
			// Example: iconName ao, number 4, nextnumber 4; phai gives 5, which wraps to 1, so
			// ao_1 is shown.
			if (variant.name == click_traiphai2.iconName + "_" + click_traiphai2.nextnumber)
			{
				variant.gameObject.SetActive(true);
			}
			else
			{
				variant.gameObject.SetActive(false);
			}
		}
	}
}
