using UnityEngine;

public class ochi_teisatu_bone : MonoBehaviour {
	private int old_child_kazu;
	private int child_kazu ;
	// Use this for initialization
	void Start () {
		// Records the direct child count only; grandchildren are not counted.
		old_child_kazu=transform.childCount;
		print ("old_child_kazu+"+old_child_kazu);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
