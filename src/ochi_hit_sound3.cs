/*
 * When a collider named "zdmhit" enters the trigger, five coroutines each spawn one copy of hit,
 * one after a zero-second wait and four after 0.2 seconds.
 */
using UnityEngine;
using System.Collections;

public class ochi_hit_sound3 : MonoBehaviour {
	
	public GameObject hit;
	GameObject hit_i;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		if(other.transform.name == "zdmhit")
		{
			StartCoroutine("unidashi",0f);
			// All four coroutines start at once, so their spawns land together.
			StartCoroutine("unidashi",0.2f);
			StartCoroutine("unidashi",0.2f);
			StartCoroutine("unidashi",0.2f);
			StartCoroutine("unidashi",0.2f);
		}
		
	}
	
	IEnumerator unidashi(float time)
	{
		yield return new WaitForSeconds(time);
		
		// hit_i holds only the most recent copy.
		hit_i = (GameObject)Instantiate(hit);
	}
	
}
