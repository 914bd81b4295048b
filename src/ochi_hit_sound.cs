using UnityEngine;

public class ochi_hit_sound : MonoBehaviour {
	
	public GameObject hit;
	GameObject hit_i;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider other)
	{
		
		// Only a collider named exactly "zdmhit" counts; other contacts are ignored.
		if(other.transform.name == "zdmhit")
		{
			// The effect is spawned at the prefab's own position, not at the contact point.
			hit_i = (GameObject)Instantiate(hit);
			
		}
		
	}
	
}
