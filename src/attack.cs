/*
 * Reads the left mouse button to drive a character. A press held without moving counts as a click,
 * and releasing it sets attack_f. Releasing within 1.2 s of the press counts as a flick and pushes
 * the Rigidbody along the drag. While attack_f is set, Update takes the first non-null entry of
 * enemies as target2 and sets attack_f2. attack_f2 then pulls the object toward target2 each frame
 * and turns it to face it on the horizontal plane. Trigger entries whose names start with "zako"
 * fill enemies.
 */
using UnityEngine;
using System.Collections.Generic;  // for List<T> 

public class attack : MonoBehaviour {

	private Vector3 touchEndPos; //ドラッグ終了時の座標
	private Vector3 touchStartPos; //ドラッグ開始時の座標
	public bool isClick = false; //マウスボタンクリック系列flag
	public bool isFlick = false; //ドラッグ系列flag

	public GameObject target;

	public GameObject target2;
	
		/// <summary>
		/// attack_f asks for a target pick on the next Update; attack_f2 keeps the chase running
		/// until something else clears it.
		/// </summary>
		public bool attack_f;
		public bool attack_f2;
	/// <summary>
	/// Counts target picks: each pick adds one, whatever list index was picked.
	/// </summary>
	public int enemies_c;
	public List <GameObject> enemies = new List<GameObject>();
	const float SPEED = 20f;
		
	private float directionX,directionY; //ドラッグするX,y成分を保存
    public float movePower = 0.1f; //キャラクターの移動スピードを調整する
	public float XYhyouka =  40f;
	
	// Update is called once per frame
	void Update () {
	


		// The z of Input.mousePosition is 0, so both stored points lie in screen space.
		if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            touchStartPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
            isFlick = true;
            // A flick only counts within 1.2 s of pressing; an earlier press's timeout is dropped.
            CancelInvoke("FlickOff");
            Invoke("FlickOff", 1.2f); //呼び出して1.2秒たったらフリック判定を終了
		}
		
		// Runs every held frame. Any move away from the press point clears isClick at once, and
		// each still frame calls ClickOn again.
		if (Input.GetKey(KeyCode.Mouse0))
        {
            touchEndPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
            //処理が始まったポイントと、終わったポイントが同じであったらクリック系列と判定
            if (touchStartPos != touchEndPos)
            {
                ClickOff();
            }
            else
            {
                ClickOn();
            }
        }
		
		if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            if (isClick)
            {
			attack_f = true;
            }
		}
		
        // Both release blocks run in the same frame, so one release can set attack_f and apply a
        // flick together.
        if (Input.GetKeyUp(KeyCode.Mouse0))
        {
            touchEndPos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Input.mousePosition.z);
            // Called once, on release.
            if (IsFlick()) //フリック時↑から↓にドラッグしたら、キャラクターも↓に向かって
			{
				print ("aaaaaaaaaaaaaaa");
                directionX = touchEndPos.x - touchStartPos.x;
                directionY = touchEndPos.y - touchStartPos.y;

                // Example: a drag of 200 px right and 100 px up, with movePower 0.1, gives a
                // velocity change of 20 on x and 10 on z; screen up maps to world z.
                float directionX2 = directionX * movePower;
                float directionY2 = directionY * movePower;
				
				GetComponent<Rigidbody>().AddForce(directionX2, 0, directionY2, ForceMode.VelocityChange);
			}
		}		
		
		
		if(attack_f){
		// Null entries are skipped and never removed, so a list holding only nulls leaves attack_f
		// set and the search repeats every frame.
		foreach( GameObject enemy in enemies ) {
		if(enemy == null){}
		else{
			enemies_c ++;
			print ("enemies_c"+ enemies_c);
			target2 = enemy;
			attack_f = false;
			attack_f2 = true;
			break;
			}			
		}
		
	}	

		if(attack_f2){
				if(target2 == null){}
				else{
			// Lerp clamps its factor at 1. At 60 fps the factor is about 0.33, so each frame
			// covers a third of the remaining distance; at 20 fps or slower the object lands on
			// the target.
			transform.position = Vector3.Lerp (transform.position
				                       , target2.transform.position
				                       , Time.deltaTime * SPEED );
			// Pitch and roll are zeroed so the object only turns about y.
			Vector3 euler = Quaternion.LookRotation(target2.transform.position - transform.position).eulerAngles;
			euler.x =0;
			euler.z =0;
			transform.rotation = Quaternion.Euler(euler);
			}
		}
	}

	void OnTriggerEnter(Collider other) {

		// IndexOf equal to 0 means the name starts with "zako"; the same object entering twice is
		// added twice.
		if (other.transform.name.IndexOf("zako") == 0) {
			target = other.gameObject;
			enemies.Add (other.gameObject); //enemiesリストに加える
		}

	}
	
	/// <summary>
	/// Only target is cleared; the object stays in enemies.
	/// </summary>
	void OnTriggerExit(Collider other) {

		if (other.transform.name.IndexOf("zako") == 0) {
			target = null;
		}

	}	
	void OnTriggerStay(Collider other) {
		
	}
	
    void OnCollisionEnter(Collision collision)
    {
		
    }	
	
    /// <summary>
    /// Each call queues its own ClickOff 0.2 s ahead without cancelling earlier ones, so during a
    /// still hold isClick can drop for a frame before the next still frame sets it again.
    /// </summary>
    public void ClickOn()
    {
        isClick = true;
        Invoke("ClickOff", 0.2f);
    }

    public bool IsClick()
    {
        return isClick;
    }

    public void ClickOff()
    {
        isClick = false;
    }

    public void FlickOff()
    {
        isFlick = false;
    }

    public bool IsFlick()
    {
        return isFlick;
    }
}
