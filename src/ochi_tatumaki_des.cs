using UnityEngine;

/// <summary>
/// Destroys its own object timing seconds after Start, 2 seconds by default.
/// </summary>
public class ochi_tatumaki_des : MonoBehaviour {

	public float timing=2.0f;
	// Use this for initialization
	void Start () {
	Invoke ("des",timing);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void des () {
		Destroy (this.gameObject);
	}
}
