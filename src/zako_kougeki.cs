using UnityEngine;

public class zako_kougeki : MonoBehaviour {

	public int kougeki;
	private zako zako;
	public bool ya;
	// Use this for initialization
	void Start () {
	
		// Only parented instances read their attack value from the zako component on the parent;
		// when ya is true the inspector value stays.
		if(ya == false){
			
			zako = transform.parent.gameObject.GetComponent<zako>();	
			
			kougeki = zako.kougeki;
		}
		
		// Runs after the first check, so an object named at_zako_totu ends with the thrust attack
		// value even if it already took the normal one.
		if(transform.name == "at_zako_totu"){
			
			zako = transform.parent.gameObject.GetComponent<zako>();
			
			kougeki = zako.totu_kougeki;
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
