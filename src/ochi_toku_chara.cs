/*
 * Plays pose animations on a character model and shows one hair mesh picked by
 * score_total.Serecthair. Start collects descendants whose name begins with "hair" into hair_list
 * and activates the one at that index, which must be in range. Each poseN_t sets the Animator bool
 * poseN and resets it 0.2 s later through Invoke, giving a short pulse. modori does the same with
 * the modori bool and also swaps ochi_tokuten_m's pose objects.
 */
using System.Collections.Generic;
using UnityEngine;

public class ochi_toku_chara : MonoBehaviour 
	{
	    protected Animator  anim;
		public int pose_type;
		private ochi_tokuten_m ochi_tokuten_m;
		private score_total score_t;
		
//髪のボーンを取得するためのリスト
  		List<Transform> hair_list = new List<Transform>();
		
	
		void Start()
		{
			anim = GetComponent<Animator>();
			// Objects named tokuten_m and score must be active in the scene when Start runs,
			// because Find skips inactive ones.
			this.ochi_tokuten_m=GameObject.Find("tokuten_m").GetComponent<ochi_tokuten_m>();
			score_t =GameObject.Find ("score").GetComponent<score_total>();
			//foreach文でループ処理
        foreach (Transform child_f in transform){
            // Direct children are walked but never name-tested themselves; only their descendants
            // can enter hair_list.
            loop_bone(child_f);
        }
			
			//Indexの数に応じたメッシュをactive
			hair_list[score_t.Serecthair].gameObject.SetActive(true);
			
		}
		//再帰メソッド
    void loop_bone(Transform child_n){
        // Recursion runs before the name test, so a match's own descendants are listed ahead of
        // it; this post-order sequence fixes which object each Serecthair index selects.
        foreach (Transform child in child_n){
            loop_bone(child);
            //名前がhairで始まっていたら
            if(child.name.IndexOf("hair") == 0){
                //リストにオブジェクトを追加する
                hair_list.Add(child);
      		 			}
        		}
    		}
		
		// Update is called once per frame
		void Update () {
		}
	public void pose1_t(){
		anim.SetBool("pose1",true);
		Invoke("pose1_f",0.2f);
	}
	void pose1_f(){
		anim.SetBool("pose1",false);
	}
	
	public void pose2_t(){
		anim.SetBool("pose2",true);
		Invoke("pose2_f",0.2f);
	}
	void pose2_f(){
		anim.SetBool("pose2",false);
	}
	public void pose3_t(){
		anim.SetBool("pose3",true);
		Invoke("pose3_f",0.2f);
	}
	void pose3_f(){
		anim.SetBool("pose3",false);
	}
	public void pose4_t(){
		anim.SetBool("pose4",true);
		Invoke("pose4_f",0.2f);
	}
	void pose4_f(){
		anim.SetBool("pose4",false);
	}
	public void pose5_t(){
		anim.SetBool("pose5",true);
		Invoke("pose5_f",0.2f);
	}
	void pose5_f(){
		anim.SetBool("pose5",false);
	}
	public void pose6_t(){
		anim.SetBool("pose6",true);
		Invoke("pose6_f",0.2f);
	}
	void pose6_f(){
		anim.SetBool("pose6",false);
	}
	public void pose7_t(){
		anim.SetBool("pose7",true);
		Invoke("pose7_f",0.2f);
	}
	void pose7_f(){
		anim.SetBool("pose7",false);
	}
	public void pose8_t(){
		anim.SetBool("pose8",true);
		Invoke("pose8_f",0.2f);
	}
	void pose8_f(){
		anim.SetBool("pose8",false);
	}
	public void pose9_t(){
		anim.SetBool("pose9",true);
		Invoke("pose9_f",0.2f);
	}
	void pose9_f(){
		anim.SetBool("pose9",false);
	}
	public void pose10_t(){
		anim.SetBool("pose10",true);
		Invoke("pose10_f",0.2f);
	}
	void pose10_f(){
		anim.SetBool("pose10",false);
	}
	/// <summary>
	/// Shows c_pose0 and hides the c_pose object numbered by ochi_tokuten_m.pose_type, 1 to 10; any
	/// other value hides nothing. It reads ochi_tokuten_m's pose_type, not this class's own field.
	/// </summary>
	public void modori(){
		
		anim.SetBool("modori",true);
		
		Invoke("modori_f", 0.2f);
		this.ochi_tokuten_m.c_pose0.SetActive(true);
		if(this.ochi_tokuten_m.pose_type==1){
			this.ochi_tokuten_m.c_pose1.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==2){
			this.ochi_tokuten_m.c_pose2.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==3){
			this.ochi_tokuten_m.c_pose3.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==4){
			this.ochi_tokuten_m.c_pose4.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==5){
			this.ochi_tokuten_m.c_pose5.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==6){
			this.ochi_tokuten_m.c_pose6.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==7){
			this.ochi_tokuten_m.c_pose7.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==8){
			this.ochi_tokuten_m.c_pose8.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==9){
			this.ochi_tokuten_m.c_pose9.SetActive(false);		
		}else if(this.ochi_tokuten_m.pose_type==10){
			this.ochi_tokuten_m.c_pose10.SetActive(false);		
		}
	}
	void modori_f(){
		anim.SetBool("modori",false);
	}
	}
