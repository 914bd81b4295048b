using UnityEngine;

public class ochi_sound_main : MonoBehaviour {

	public GameObject main_sound;
	public GameObject syouri;
	public GameObject make;
	private bool ones;

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Both switch off the main music and turn on the win or loss music object.
	/// </summary>
	public void syouri_f() {
		main_sound.SetActive (false);
		syouri.SetActive (true);
	}

	public void make_f() {
		main_sound.SetActive (false);
		make.SetActive (true);
	}
}
