using UnityEngine;

/// <summary>
/// Guard state is shared through zako.gud_on: 1 starts the attack and moves to 2, 3 returns to idle
/// and resets to 0.
/// </summary>
public class ie_gud : MonoBehaviour {
	public zako zako;
  private Animator anim;
  // Use this for initialization
  void Start () {
    //アニメーションを担当するコンポーネントを取得
    anim = GetComponent<Animator>();
  }
  
  // Update is called once per frame
  void Update () {
		if (zako.gud_on == 1){
			zako.gud_on = 2;
			//at01をtrueに
			anim.SetBool ("at01",true);
		}
		if(zako.gud_on == 3){
			zako.gud_on = 0;
			anim.SetBool ("fw",true);
		}
  }
}
