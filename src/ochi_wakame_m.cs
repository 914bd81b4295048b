using UnityEngine;

/// <summary>
/// Shared counter for collectibles. kaihuku_speed is the respawn delay in seconds, 30 by default.
/// </summary>
public class ochi_wakame_m : MonoBehaviour {

	public int tennsu;
	public ochi_timmer ochi_timmer;

	private bool cahara_f;
	public float kaihuku_speed = 30;

	// Use this for initialization
	void Start () {
	tennsu =0;
	}
	
	// Update is called once per frame
	void Update () {
	if (!cahara_f){
				cahara_f = true;

		} 
	}
}
