/*
 * When the object named "replay" is clicked, waits 0.2 seconds, destroys four scene objects found
 * by name, then loads the "main" scene.
 */
using UnityEngine;
using System.Collections;

public class replay : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{

		
	}


	
	/// <summary>
	/// Because it returns IEnumerator, Unity runs this click handler as a coroutine, so the wait
	/// below can happen.
	/// </summary>
	IEnumerator OnMouseDown(){
		yield return new WaitForSeconds (0.2f);
		// Only an object named "replay" acts.
		if (name == "replay") {
			Transform butt = GameObject.Find ("butt").transform;
			butt.gameObject.SetActive(true);
			Destroy(butt.gameObject);
			
			Transform nhacnen = GameObject.Find ("nhacnen").transform;
			nhacnen.gameObject.SetActive(true);
			Destroy(nhacnen.gameObject);
			
			Transform char_mocsau = GameObject.Find ("char_mocsau").transform;
			char_mocsau.gameObject.SetActive(true);
			Destroy(char_mocsau.gameObject);
			
			Transform char_mocsau1 = GameObject.Find ("char_mocsau1").transform;
			char_mocsau1.gameObject.SetActive(true);
			Destroy(char_mocsau1.gameObject);
			
			Application.LoadLevel("main");
		
		}
	}

}
