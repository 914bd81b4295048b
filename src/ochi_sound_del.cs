using UnityEngine;

public class ochi_sound_del : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Public so that an animation event or another script can remove this sound object.
	/// </summary>
	public void s_die() {
		Destroy (this.gameObject);
	}
}
