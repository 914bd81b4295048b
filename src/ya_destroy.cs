using UnityEngine;

public class ya_destroy : MonoBehaviour {
	
	public Xft.XWeaponTrail SimpleTrail;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The trail is cleared first, then the arrow object is destroyed.
	/// </summary>
	public void des_ya () {
		SimpleTrail.dest();
		Destroy(gameObject);
		
	}

}
