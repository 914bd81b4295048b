using UnityEngine;

/// <summary>
/// Turns slowly toward a rotation set once at start.
/// </summary>
public class tes_rot : MonoBehaviour {
	private Quaternion sonoba_rot2;
		
	// Use this for initialization
	void Start () {
		// The target is the start rotation turned 50 degrees about y.
		sonoba_rot2 = Quaternion.Euler(transform.eulerAngles.x, transform.eulerAngles.y + 50f, transform.eulerAngles.z);

	}
	
	private void Update()
	{transform.rotation = Quaternion.Slerp(transform.rotation
															,sonoba_rot2
															,Time.deltaTime * 0.01f
															);			
	} 
}
