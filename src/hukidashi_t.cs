/*
 * Cycles a bubble's text panels s_1 to s_3 and switches to the final panel s_4 on request. Start
 * shows s_1, spawns the optional bgm object and sets the animator's flo1 after voi1 seconds.
 * hyouji then advances count 0→1→2→0, swapping panels and scheduling the next flo1 after voi2,
 * voi3 or voi4. h_4t ends the cycle, and bgm_des removes the spawned music object.
 */
using UnityEngine;

public class hukidashi_t : MonoBehaviour {
	public GameObject s_1;
	public GameObject s_2;
	public GameObject s_3;
	public GameObject s_4;
	protected Animator anim;
	public float voi1 = 3f;
	public float voi2 = 5f;
	public float voi3 = 5f;
	public float voi4 = 5f;
	public bool gya;
	public GameObject gya_o;
	private GameObject gya_o_i;
	public GameObject bgm;
	private GameObject bgm_i;
	private int count;
	// Use this for initialization
	void Start () {
		//アニメーションを担当するコンポーネントを取得
		anim = GetComponent<Animator>();
		//s_1を表示
		s_1.SetActive(true);
		Invoke ("flo1_t",voi1);
		count = 0;
		if(bgm == null){
		}else{
			bgm_i = (GameObject)Instantiate(bgm);
		}
	}

	//アニメーションパラメーター更新
	private void flo1_t()
	{
		anim.SetBool("flo1", true);
	}
	
	//アニメーションパラメーター更新
	private void flo1_f()
	{
		anim.SetBool("flo1", false);
	}

	private void hyouji (){
		if(count == 0){
			// For example, at count 0, s_2 replaces s_1 and flo1 is set again voi2 seconds later
			// (5 by default).
			Invoke ("flo1_t",voi2);
			h_1();
		}else if(count == 1){
			Invoke ("flo1_t",voi3);
			h_2();
		}else if(count == 2){
			Invoke ("flo1_t",voi4);
			h_3();
		}

	}
	private void h_1(){
		count = 1;
		s_1.SetActive(false);
		s_2.SetActive(true);
	}
	private void h_2(){
		count = 2;
		s_2.SetActive(false);
		s_3.SetActive(true);
	}
	private void h_3(){
		count = 0;
		s_3.SetActive(false);
		s_1.SetActive(true);
	}

	public void bgm_des() {
		Destroy(bgm_i);
	}
	public void h_4t(){
		// Cancels the pending flo1 so the cycle cannot resume after s_4 is shown.
		CancelInvoke ("flo1_t");
		s_1.SetActive(false);
		s_2.SetActive(false);
		s_3.SetActive(false);
		if(!gya){
		}else{
			gya_o_i = (GameObject)Instantiate(gya_o);
		}

		s_4.SetActive(true);
		//hu4を表示
		anim.SetBool ("hu4",true);
	}

	private void  h_4f (){
		anim.SetBool ("hu4",false);
  }
}
