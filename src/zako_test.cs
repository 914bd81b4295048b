using UnityEngine;

/// <summary>
/// Test enemy that, when struck by an "at" object, stops the attack, drops out of the list and is
/// destroyed.
/// </summary>
public class zako_test : MonoBehaviour {
	
	private attack attack;
	public GameObject ochi;
	
	// Use this for initialization
	void Start () {
		
		attack = GameObject.Find("ochi").GetComponent <attack>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
		void OnTriggerEnter(Collider other) {
		
		if (other.transform.name.IndexOf("at") == 0) {
		
				GetComponent<Collider>().enabled= false; //コライダーoff
				attack.attack_f2 = false;
				
				// Nulls the slot rather than removing it so later indices in attack's list do not
				// shift.
				attack.enemies[attack.enemies_c-1] = null;//消すときはnullにする
				transform.name ="dead";					//dead:すでに攻撃を受けた者
				Invoke("des",2f);							//呼び出して2秒たったら破棄
		}
		
	}
	public void des(){
		Destroy(gameObject);
	}
}
