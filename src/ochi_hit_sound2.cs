using UnityEngine;

public class ochi_hit_sound2 : MonoBehaviour {
	
	public ochi_follow ochi_follow;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		// Reacts to the same "zdmhit" collider but only sets a flag.
		if(other.transform.name == "zdmhit")
		{
			ochi_follow.sp_hit = true;
		}
		
	}
	
}
