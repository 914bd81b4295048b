using UnityEngine;

/// <summary>
/// Short-lived effect: the object destroys itself after 3 s. The eff and col helpers are presumably
/// animation-event targets.
/// </summary>
public class jimen_eff : MonoBehaviour {
	public GameObject eff1;//見えない壁　正面　扇形
	public GameObject eff2;//見えない壁　上方　扇形
	public GameObject eff3;//見えない壁　下方　扇形
	public GameObject eff4;//見えない壁　右翼　扇形
	public GameObject eff5;//見えない壁　左翼　扇形
	public GameObject colg1;//見えない壁　当たり判定　正面
	public GameObject colg2;//見えない壁　当たり判定　上方
	public GameObject colg3;//見えない壁　当たり判定　下方
	public GameObject colg4;//見えない壁　当たり判定　右翼
	// Use this for initialization
	void Start () {
		// Any event that fires after 3 s never runs.
		Invoke ("desss",3f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	private void eff1_f(){
		eff1.SetActive(true);
	}
	private void eff2_f(){
		eff2.SetActive(true);
	}
	private void eff3_f(){
		eff3.SetActive(true);
	}
	private void eff4_f(){
		eff4.SetActive(true);
	}
	private void eff5_f(){
		eff5.SetActive(true);
	}
	private void desss(){
		
		Destroy (gameObject);
	}
	private void col1(){
		colg1.SetActive(true);
	}
	private void col2(){
		colg2.SetActive(true);
	}
	private void col3(){
		colg3.SetActive(true);
	}
	private void col4(){
		colg4.SetActive(true);
	}
	private void col1f(){
		colg1.SetActive(false);
	}
	private void col2f(){
		colg2.SetActive(false);
	}
	private void col3f(){
		colg3.SetActive(false);
	}
	private void col4f(){
		colg4.SetActive(false);
	}
}
