/*
 * Drives one tutorial panel. On start it shows its arrow (yaji) if one is assigned, and the panels
 * named tuto2 to tuto5 set the parent ochi_tuto_m's shintyoku to an even step that the manager
 * acts on in its next Update. The panel closes in one of two ways: through keshi, which the
 * manager calls and which reveals ok after one second, or through a single click, which plays a
 * sound, calls syoutai.pos_syoutai and hides the panel after one second.
 */
using UnityEngine;

public class ochi_tuto : MonoBehaviour {

	public GameObject yaji;
	public GameObject ok;
	private AnimatorStateInfo currentBaseState;
	private Animator anim;
	private ochi_tuto_m ochi_tuto_m;
	public syoutai syoutai;
	public GameObject ok_sound;
	private GameObject ok_sound_i;
	private bool ones;
	// Use this for initialization
	void Start () {
	
		anim = GetComponent<Animator>();
		if (yaji == null) {
		}

		else
			yaji.SetActive(true);
		ochi_tuto_m = gameObject.transform.parent.gameObject.GetComponent<ochi_tuto_m>();
		if (this.transform.name == "tuto2" ){
			ochi_tuto_m.shintyoku =2;
		}
		if (this.transform.name == "tuto3" ){
			ochi_tuto_m.shintyoku =4;
		}
		if (this.transform.name == "tuto4" ){
			ochi_tuto_m.shintyoku =6;
		}
		if (this.transform.name == "tuto5" ){
			ochi_tuto_m.shintyoku =8;
		}
	}

	// Update is called once per frame
	void Update () {
		// lvup_e is cleared as soon as the animator enters that state, so the flag works as a
		// one-shot trigger for the closing animation.
		currentBaseState = anim.GetCurrentAnimatorStateInfo(0);
		if (currentBaseState.fullPathHash == Animator.StringToHash("Base Layer.lvup_e")){
			lv_f();
		}	
	}

	void OnClick(){
		// ones makes the click play the sound and schedule the hide only once.
		if(!ones){
			ones=true;
			ok_sound_i = Instantiate(ok_sound) as GameObject;
		syoutai.pos_syoutai(syoutai.n_syoutai);
		anim.SetBool("lvup_e",true);
		Invoke("kesu2",1.0f);
		}
	}
	public void keshi(){
	anim.SetBool("lvup_e",true);
	if (yaji != null)
		yaji.SetActive(false);
	Invoke("kesu",1.0f);
		
	}

	void kesu (){
	ok.SetActive(true);
	gameObject.SetActive(false);

	}

	void kesu2 (){
	gameObject.SetActive(false);
	
	}

	void lv_f (){
	anim.SetBool("lvup_e",false);
	}
}
