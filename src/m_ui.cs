/*
 * Mirrors the followed character's UI flags onto UI objects. The ochi_follow component is fetched
 * on the first Update from chara_hyouji's chara_m, after all Start calls have run. The fail,
 * complete and time panels are only ever switched on here, while the start panel follows its flag
 * both on and off.
 */
using UnityEngine;

public class m_ui : MonoBehaviour {
	private ochi_follow ochi_follow;
	private bool cahara_f;
	private chara_hyouji chara_hyouji;
	public GameObject fail_u;
	public GameObject comp_u;
	public GameObject start_u;
	public GameObject time_u;
  // Use this for initialization
  void Start () {
		chara_hyouji = GameObject.Find ("cam_top").GetComponent<chara_hyouji> ();
	}
  
  // Update is called once per frame
  void Update () {
		if(!cahara_f){
			cahara_f = true;
			ochi_follow = chara_hyouji.chara_m.GetComponent<ochi_follow>();
		}
		if (ochi_follow.fail_ui){
			fail_u.SetActive (true);
		}
		if (ochi_follow.comp_ui){
			comp_u.SetActive (true);
		}
		if (ochi_follow.time_ui){
			time_u.SetActive(true);
		}
		if (ochi_follow.start_ui){
			start_u.SetActive (true);
		}else{
			start_u.SetActive (false);
		}
	}
}
