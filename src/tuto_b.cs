using UnityEngine;

/// <summary>
/// Shows room_b when this starts and hides it on click.
/// </summary>
public class tuto_b : MonoBehaviour {

	public GameObject room_b;


	// Use this for initialization
	void Start () {

		room_b.SetActive (true);
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnClick () {

		room_b.SetActive (false);
		
	}
}
