/*
 * Runs the same panel cycle as the timed bubble, but without delays. hukidashi_m requests each
 * step by setting huki_on or del_on, and Update consumes each flag on the next frame, either
 * advancing one panel or setting flo1. res sets the animator's restart flag when the bubble is
 * reused.
 */
using UnityEngine;

public class hukidashi_t6 : MonoBehaviour {
	public GameObject s_1;
	public GameObject s_2;
	public GameObject s_3;
	public GameObject s_4;
	protected Animator anim;
	private int count;
	public bool huki_on;
	public bool del_on;
	// Use this for initialization
	void Start () {
		//アニメーションを担当するコンポーネントを取得
		anim = GetComponent<Animator>();
	}
  
  // Update is called once per frame
  void Update () {
		// The flag is cleared before acting, so several requests within one frame produce a single
		// panel step.
		if(this.huki_on){
			this.huki_on = false;
			hyouji ();
		}
		if(this.del_on){
			this.del_on = false;
			flo1_t();
		}
  }

	//アニメーションパラメーター更新
	public void res()
	{
		anim.SetBool("restart", true);
	}
	
	//アニメーションパラメーター更新
	public void res_f()
	{
		anim.SetBool("restart", false);
	}
	private void flo1_t()
	{
		anim.SetBool("flo1", true);
	}
	
	//アニメーションパラメーター更新
	private void flo1_f()
	{
		anim.SetBool("flo1", false);
	}

	/// <summary>
	/// count wraps 0→1→2→0, showing s_2, then s_3, then s_1 again.
	/// </summary>
	private void hyouji (){
		if(count == 0){
			h_1();
		}else if(count == 1){
			h_2();
		}else if(count == 2){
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
	public void h_4t(){
		CancelInvoke ("flo1_t");
		s_1.SetActive(false);
		s_2.SetActive(false);
		s_3.SetActive(false);
		s_4.SetActive(true);
		anim.SetBool ("hu4",true);
	}


	private void  h_4f (){
		anim.SetBool ("hu4",false);
  }
}
