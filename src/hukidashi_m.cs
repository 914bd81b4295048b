/*
 * Shows speech-bubble prefabs over the object tagged "ochi_main". Each public huki method first
 * finds that object and its "Hips" child, then starts the umidashi coroutine, which waits,
 * instantiates the chosen prefab, scales it by the object's depth and stores a follow mode in pos.
 * Update and FixedUpdate then keep the bubble attached until del_huki or h_42 ends it. One bubble
 * at a time is tracked in hu_i, and the h06 bubble has its own first-use path through hu6first and
 * hukidashi_t6.
 */
using UnityEngine;
using System.Collections;

public class hukidashi_m : MonoBehaviour {
	public GameObject h01;//コンティニュー＋時間が終わった場合
	public GameObject h02;//ごめんね
	public GameObject h03;//頑張ったね
	public GameObject h04;//ゲームオーバー
	public GameObject h05;//体魂使用時
	public GameObject h06;//勝利写真
	public GameObject h07;//アイテム6使用時
	public GameObject h08;//勝利写真短い

	private GameObject hu_i;
	private GameObject ochi;
	private GameObject ochi2; //Hips
	private bool huki_pos;
	/// <summary>
	/// Follow mode used by the next umidashi call: 0 places the bubble on the object itself, and 1
	/// to 4 are the Update offsets. huki1, huki3, huki4 and huki8 force 0, while the other huki
	/// methods use whatever a caller set beforehand.
	/// </summary>
	public int r_l;
	public int pos;
	public float pos_f;
	/// <summary>
	/// 0 before the h06 bubble is first requested, 1 while its creation is pending, and 2 once its
	/// hukidashi_t6 component has been captured.
	/// </summary>
	public int hu6first;
	private hukidashi_t6 hukidashi_t6;
	public bool hukidashi_f;
	public bool cansel_totyuu;
	public bool hukidashi_tff;
	private AudioSource audioSource;
  // Use this for initialization
  void Start () {
		audioSource = gameObject.GetComponent<AudioSource>();
  }
  
  // Update is called once per frame
  void Update () {
		// Modes 1 and 2 sit pos_f to the right or left in world x of the tagged object, and 3 and
		// 4 do the same relative to its Hips child. pos 0 matches no branch, so in that mode only
		// FixedUpdate moves the bubble.
		if(hu_i == null){
			return;
		}else if(pos == 1){
			hu_i.transform.position = new Vector3 (ochi.transform.position.x + pos_f, ochi.transform.position.y, ochi.transform.position.z);
		}else if(pos == 2){
			hu_i.transform.position = new Vector3 (ochi.transform.position.x - pos_f, ochi.transform.position.y, ochi.transform.position.z);
		}else if(pos == 3){
			hu_i.transform.position = new Vector3 (ochi2.transform.position.x + pos_f, ochi2.transform.position.y, ochi2.transform.position.z);
		}else if(pos == 4){
			hu_i.transform.position = new Vector3 (ochi2.transform.position.x - pos_f, ochi2.transform.position.y, ochi2.transform.position.z);
		}
  }
  void  FixedUpdate (){
		// While huki_pos is set, the bubble is snapped onto the tagged object every physics step.
		// For modes 1 to 4, the next Update overwrites this with the offset position.
		if(huki_pos){
			if(hu_i == null){
			}else if(ochi == null){
			}else{
				hu_i.transform.position = ochi.transform.position;
			}
		}
  }
	public void huki1(){
			ochi_kensaku();
			r_l = 0;
			StartCoroutine (umidashi(1f,h01,r_l));
		
  }
	public void huki2(){
			ochi_kensaku();
			StartCoroutine (umidashi(1f,h02,r_l));
  }
	public void huki3(){
			ochi_kensaku();
			r_l = 0;
			StartCoroutine (umidashi(1f,h03,r_l));
  }
	public void huki4(){
			ochi_kensaku();
			r_l = 0;
			StartCoroutine (umidashi(1f,h04,r_l));
  }
	public void huki5(){
			ochi_kensaku();
			// A zero delay, so this bubble appears on the coroutine's first resume instead of
			// after one second.
			StartCoroutine (umidashi(0f,h05,r_l));
	}
	public void huki6(){
			ochi_kensaku();
			StartCoroutine (umidashi(1f,h06,r_l));
	}
	public void huki7(){
			ochi_kensaku();
			// huki7 and huki8 stop this object's audio, and del_huki resumes it when it removes
			// the hukidashi_top7 or hukidashi_top8 clone.
			audioSource.GetComponent<AudioSource>().Stop ();
			StartCoroutine (umidashi(1f,h07,r_l));
	}
	public void huki8(){
			ochi_kensaku();
			r_l = 0;
			audioSource.GetComponent<AudioSource>().Stop ();
			StartCoroutine (umidashi(1f,h08,r_l));
	}
	private IEnumerator  umidashi(float time,GameObject ob,int r_l_f){
		yield return new WaitForSeconds (time);
		// A pending cancel swallows this request: the flag is cleared, no bubble is made, and
		// huki_dashi clears the flag again two seconds later.
		if(cansel_totyuu){
			cansel_totyuu = false;
			Invoke ("huki_dashi",2f);
			yield break;
		}
		hukidashi_tff = false;
		hu_i = (GameObject)Instantiate(ob);
		hukidashi_f = true;
		pos = r_l_f;
		if(hu_i == null){
				yield break;
		}else if(ochi == null){
			del_huki();
		}else{
			if(r_l_f == 0){
				hu_i.transform.position = ochi.transform.position;
			}
			// Bubbles grow with the object's distance from z = 0. For example, z = -10 gives 1 +
			// |-1.1| = 2.1 on x and y of the hu_scal child.
			float ochi_z = 1f + Mathf.Abs(ochi.transform.position.z * 0.11f);
			hu_i.transform.FindChild("hu_scal").gameObject.transform.localScale = new Vector3(ochi_z,ochi_z,1f);
			huki_pos = true;
				//	h6はひねる
			if(hu6first == 1){
				// On the first h06 request from h_6on, the bubble's hukidashi_t6 is captured and
				// told to advance once. Later h_6on and h_6off calls reuse this reference.
				hu6first = 2;
				this.hukidashi_t6 = hu_i.GetComponent<hukidashi_t6>();
				this.hukidashi_t6.huki_on = true;
			}
		}
	}
	void  huki_dashi (){
		cansel_totyuu = false;
  }
	public void h_4(){
		hu_i.GetComponent<hukidashi_t>().h_4t();
  }
	public void h_42(){
		// pos and huki_pos are cleared first so the bubble stops following during its 0.8 s exit
		// animation, after which del_huki destroys it.
		pos = 0;
		huki_pos= false;
		if(hu_i == null){
		}else{
			hu_i.GetComponent<hukidashi_t>().h_4t();
			Invoke("del_huki",0.8f);
		}
  }
	public void h_6on(){
		if(hu6first == 0){
			hu6first = 1;
			huki6();
		}else if(hu6first == 2){
			this.hukidashi_t6.huki_on = true;
			this.hukidashi_t6.res();
		}
  }
	public void h_6off(){
		// This relies on hukidashi_t6 having been captured, which happens once hu6first has
		// reached 2.
		this.hukidashi_t6.del_on = true;
  }
  public void del_huki(){
		if(hu_i == null){
			return;
		}else{
			pos = 0;
			huki_pos= false;
			hukidashi_f = false;
			//勝利写真の場合はバックグラウンド音楽再生
			if(hu_i.name == "hukidashi_top7(Clone)" || hu_i.name == "hukidashi_top8(Clone)"){
				hu_i.GetComponent<hukidashi_t>().bgm_des();
				audioSource.GetComponent<AudioSource>().Play ();
			}
			Destroy (hu_i);
		}
  }
	private void ochi_kensaku(){
		// Each match overwrites ochi and ochi2, so with several tagged objects the last one
		// returned wins. With none, the previous references stay.
		foreach(GameObject find_obj in GameObject.FindGameObjectsWithTag("ochi_main")){
			ochi = find_obj;
			ochi2 = find_obj.transform.FindChild("Hips").gameObject;
		}
	}
}
