using UnityEngine;

/// <summary>
/// Keeps this object on the "ochi" object every frame.
/// </summary>
public class at : MonoBehaviour {
	
	public GameObject target;
	
	// Use this for initialization
	void Start () {

		// Overrides any target set in the inspector.
		target = GameObject.Find("ochi");
		
	}
	
	// Update is called once per frame
	void Update () {
		
			transform.position = target.transform.position ;		
			
	}
}
