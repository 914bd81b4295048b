using UnityEngine;

/// <summary>
/// Turns slowly toward a rotation set once at start.
/// </summary>
public class tes_rot : MonoBehaviour {
	private Quaternion sonoba_rot2;
		
	// Use this for initialization
	void Start () {
		// The quaternion components are copied raw, with 50 added to y and w left at 0, so the
		// target is not a plain 50-degree turn.
		sonoba_rot2.x = transform.rotation.x;
		sonoba_rot2.y = transform.rotation.y+50f;;
		sonoba_rot2.z = transform.rotation.z;

	}
	
	private void Update()
	{transform.rotation = Quaternion.Slerp(transform.rotation
															,sonoba_rot2
															,Time.deltaTime * 0.01f
															);			
	} 
}
