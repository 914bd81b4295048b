using UnityEngine;

/// <summary>
/// Arrow collider. Hitting an object whose name starts with "ochi", the floor, or the tank destroys
/// the arrow object.
/// </summary>
public class ya : MonoBehaviour {
	public ya_destroy ya_destroy;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col){
		// IndexOf == 0 checks that the name starts with "ochi".
		if(col.gameObject.name.IndexOf("ochi") == 0 || col.transform.name == "floor" || col.transform.name == "ikumou_tank"){
			ya_destroy.des_ya();	
		}
	}

	void OnTriggerEnter(Collider other){
		if(other.transform.name == "ikumou_tank"){
			ya_destroy.des_ya();
		}
	}
}
