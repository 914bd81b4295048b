using UnityEngine;

/// <summary>
/// Logs the name of the first collider on the line from this object to target, every frame.
/// </summary>
public class ray_test : MonoBehaviour {
	public Transform target;
	private RaycastHit hit;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	   if (Physics.Linecast(transform.position,target.position, out hit)) {
            print("hit.col.name+" + hit.collider.name);
            
     	}
	}
}
