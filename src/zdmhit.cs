/*
 * Passes trigger hits on this collider to the zako component of zmodel. Entering a collider with a
 * known attack name sets the matching hit flag. Staying in contact with "wall" calls col_t on
 * every physics step.
 */
using UnityEngine;

public class zdmhit : MonoBehaviour {
	public GameObject zmodel;
	private zako zako;
	// Use this for initialization
	void Start () {
		zako = zmodel.GetComponent<zako>();
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter( Collider other ) {
		// Both of these names set the same flag.
		if(other.transform.name == "at01hit" || other.transform.name == "at07hit"){
			zako.oat01hit = true;
		}
		if(other.transform.name == "at02hit" ){
			zako.oat02hit = true;
		}
		if(other.transform.name == "at03hit" ){
			zako.oat03hit = true;
		}
		if(other.transform.name == "at04hit" ){
			zako.oat04hit = true;
		}
		if(other.transform.name == "at05hit" ){
			zako.oat05hit = true;
		}
		if(other.transform.name == "at06hit" ){
			zako.oat06hit = true;
		}
		if(other.transform.name == "attotuhit" ){
			zako.oattotuhit = true;
		}
		if(other.transform.name == "at_sp_hit" ){
			zako.oat_sp = true;
		}
		
	}
	
	void OnTriggerStay( Collider other ) {
		if(other.transform.name == "wall" ){
			
			zako.col_t();
		}
	}
}
