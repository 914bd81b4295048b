/*
 * On click, sets the hair-change save flag on the camera's ochi_zukan_hyouji if this object's name
 * is "kosu_t" followed by a digit from 0 to 9. It then calls outobj2 on the grandparent's ui_setu.
 */
using UnityEngine;

public class selccha : MonoBehaviour {
	public GameObject ozukan_m;  
	private ui_setu ui_setu;
	private int[] charas = new int[]{0,1,2,3,4,5,6,7,8,9};
	private ochi_zukan_hyouji ochi_zukan_hyouji; 
	// Use this for initialization
	void Start (){
		ochi_zukan_hyouji = GameObject.Find("Main Camera").GetComponent<ochi_zukan_hyouji>();
	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnClick() {
		var oobj = transform.parent.gameObject.transform.parent.gameObject;
		ui_setu = oobj.GetComponent<ui_setu>();
		
		foreach (int charaid in charas){
			string strId = charaid.ToString();
			
			if(transform.name == "kosu_t" + strId){
						
				ochi_zukan_hyouji.hair_henkou_save = true;
				
			}
		}
		
		ui_setu.outobj2();
	}
	
		
}
