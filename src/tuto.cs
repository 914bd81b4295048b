using UnityEngine;

public class tuto : MonoBehaviour {

	bool tu01;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Runs only once, and because Update runs only while the object is active, activating it
		// again changes nothing.
		if (tu01 == false) {
			tu01 = true;
			this.gameObject.SetActive(true);
		}
	}
}
