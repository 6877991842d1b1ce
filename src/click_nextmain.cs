/*
 * Advances between scenes: the play, next and next2 buttons each hide themselves, mark objects to
 * persist, and load main1, main2 or main3.
 */
using System;
using UnityEngine;

[Serializable]
public class click_nextmain : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
		if (base.name == "play")
		{
			base.gameObject.SetActive(false);
			Transform transform = GameObject.Find("butt").transform;
			transform.gameObject.SetActive(true);
			// DontDestroyOnLoad keeps butt and nhacnen alive when main1 replaces the current
			// scene, so they carry over into it.
			UnityEngine.Object.DontDestroyOnLoad(transform.gameObject);
			Transform transform2 = GameObject.Find("nhacnen").transform;
			transform2.gameObject.SetActive(true);
			UnityEngine.Object.DontDestroyOnLoad(transform2.gameObject);
			Application.LoadLevel("main1");
		}
		if (base.name == "next")
		{
			base.gameObject.SetActive(false);
			Transform transform3 = GameObject.Find("char_mocsau").transform;
			transform3.gameObject.SetActive(true);
			// A duration of 0 places char_mocsau at (0.15, -0.18, 0) without a visible slide; it
			// is then carried into main2.
			iTween.MoveTo(transform3.gameObject, new Vector3(0.15f, -0.18f, 0f), 0f);
			UnityEngine.Object.DontDestroyOnLoad(transform3.gameObject);
			Application.LoadLevel("main2");
		}
		if (base.name == "next2")
		{
			base.gameObject.SetActive(false);
			Transform transform4 = GameObject.Find("char_mocsau").transform;
			transform4.gameObject.SetActive(true);
			iTween.MoveTo(transform4.gameObject, new Vector3(0.15f, -0.18f, 0f), 0f);
			UnityEngine.Object.DontDestroyOnLoad(transform4.gameObject);
			// next2 carries both characters, stacked at the same position, into main3.
			Transform transform5 = GameObject.Find("char_mocsau1").transform;
			transform5.gameObject.SetActive(true);
			iTween.MoveTo(transform5.gameObject, new Vector3(0.15f, -0.18f, 0f), 0f);
			UnityEngine.Object.DontDestroyOnLoad(transform5.gameObject);
			Application.LoadLevel("main3");
		}
	}
}
