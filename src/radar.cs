/*
 * Follows the player character at a fixed offset. The first Update records the offset between this
 * object and chara_hyouji.chara_m; after that, FixedUpdate eases toward the character's position
 * plus that offset by the fraction smoothing * deltaTime each step.
 */
using UnityEngine;

public class radar : MonoBehaviour {

	private Vector3 offset;
	private bool chara_f;
	private bool chara_f2;
	private chara_hyouji chara_hyouji;
	public float smoothing = 5f;
	private bool cahara_f;

	// Use this for initialization
	void Start () {
	chara_hyouji = GameObject.Find("cam_top").GetComponent <chara_hyouji>();
	}
	
	// Update is called once per frame
	void Update () {
		if (!chara_f){
			chara_f = true;
			offset = transform.position - chara_hyouji.chara_m.transform.position;
			chara_f2 = true;
		} 
	

	}
	void FixedUpdate() {
	// chara_f2 keeps FixedUpdate from moving the object before Update has recorded the offset.
	if(chara_f2){
	
	Vector3 targetCamPos = chara_hyouji.chara_m.transform.position+offset;
	transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
	}
	}
}
