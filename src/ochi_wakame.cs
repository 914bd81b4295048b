/*
 * Scores a pickup when an object whose name starts with ochi enters the trigger. It adds one to
 * the shared tennsu count on ochi_wakame_m, spawns the effect and a sound, and turns off its
 * collider and visible object. After kaihuku_speed seconds it spawns the effect again and turns
 * the collider and the object back on.
 */
using UnityEngine;

public class ochi_wakame : MonoBehaviour {

	public GameObject eff;
	GameObject eff_pos_i;	
	public GameObject hyouji_obj;	
	score_total score_t ;


	public ochi_wakame_m ochi_wakame_m;
	public GameObject w_sound;
	private GameObject w_sound_i;

	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	
	

	void OnTriggerEnter(Collider other) {
				if(other.gameObject.name.IndexOf("ochi") == 0){
			hit_eff_keisan();
				ochi_wakame_m.tennsu = ochi_wakame_m.tennsu + 1;
			w_sound_i = Instantiate(w_sound) as GameObject;
				}
	}

	void hit_eff_keisan (){
	eff_yobi(eff);
	col_fau();
	// While the BoxCollider is off, new entries are ignored until hukatu runs, so each respawn can
	// score only one pickup.
	hyouji_obj.SetActive(false);
	Invoke("hukatu",ochi_wakame_m.kaihuku_speed);
	}

	void hukatu (){
		eff_yobi(eff);
		col_t();
		hyouji_obj.SetActive(true);
		
	}
	void eff_yobi(GameObject hit_obj){
		float pos_x = transform.position.x;
		float pos_y = transform.position.y;
		float pos_z = transform.position.z;
		eff_pos_i = Instantiate(hit_obj) as GameObject;
		eff_pos_i.transform.position=new Vector3(pos_x,pos_y,pos_z);	
	}

	public void col_t(){
		GetComponent<BoxCollider>().enabled = true;
	}
	
	public void col_fau(){
		GetComponent<BoxCollider>().enabled = false;
	}
}
