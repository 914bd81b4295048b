/*
 * A click shows setu and hides an ancestor: five levels up when this object's name starts with
 * "rehelp", otherwise two levels up.
 */
using UnityEngine;

public class ochi_help_1 : MonoBehaviour {
	
	public GameObject setu;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick()
	{
		setu.SetActive(true);
		
		if(transform.name.IndexOf("rehelp") == 0)
		{
			// Each of the five parents must exist, or this chain throws.
			gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
		}
		else
		{	
			gameObject.transform.parent.gameObject.transform.parent.gameObject.SetActive(false);
		}
		
		
	}
	
}
