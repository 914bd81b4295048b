using UnityEngine;

/// <summary>
/// Empty component, possibly used only as a marker.
/// </summary>
public class l_jimen : MonoBehaviour {
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
