/*
 * Turns a mouse press, drag and release into a flick. A press records the start point and opens a
 * 1.2 s flick window, and a release moves the object only if the pointer moved while held and the
 * window is still open.
 */
using UnityEngine;

/// <summary>
/// フリック
/// </summary>
public class test_flick : MonoBehaviour
{
	/// <summary>
	/// スピード
	/// </summary>
	private const float SPEED = 20.0f;

	/// <summary>
	/// フリック終点の座標
	/// </summary>
	private Vector3 touchEndPos;
	/// <summary>
	/// フリック始点の座標
	/// </summary>
	private Vector3 touchStartPos;
	
	//クリック判定ON
	public bool isClick;
	
	/// <summary>
	/// True for 1.2 s after each press; a release after that is not treated as a flick.
	/// </summary>
	public bool isFlick;
	
	//X方向の移動量
    private float directionX;
    //Z方向の移動量
    private float directionY;
    //マウスでドラッグしたときの反応する速さ？を調整する変数
    public float movePower = 0.001f;
	
	void Start ()
	{
	}

	void Update ()
	{
		// フリックの開始
		if (Input.GetKeyDown(KeyCode.Mouse0))
		{
			touchStartPos = new Vector3(
			    Input.mousePosition.x,
				Input.mousePosition.y,
				Input.mousePosition.z);
			isFlick = true;
			//1.2秒後にフリック取り消しメソッドを呼ぶ
			CancelInvoke ("FlickOff");
			Invoke ("FlickOff", 1.2f);
			
			ClickOn();
		}
		if (Input.GetKey(KeyCode.Mouse0))
		{
			touchEndPos = new Vector3(
			    Input.mousePosition.x,
				Input.mousePosition.y,
				Input.mousePosition.z);
			// Any change in the mouse position while held clears isClick; holding still calls
			// ClickOn again.
			if (touchStartPos != touchEndPos) {
				ClickOff();
			} else {
				ClickOn();
			}
			
		}
		// フリックする動作
		if (Input.GetKeyUp(KeyCode.Mouse0))
		{
			// A release while isClick is set counts as a tap and moves nothing.
			if(isClick){
				return;
			}
			
			// フリックの終了
			touchEndPos = new Vector3(
			    Input.mousePosition.x,
				Input.mousePosition.y,
				Input.mousePosition.z);
			// フリックされたと認識
			if (IsFlick())
			{
				//マウスのドラッグ開始位置と終了位置の差を求める
	           		directionX = touchEndPos.x - touchStartPos.x;
	          		// Screen y is used as world z. A drag from (100,100) to (400,500) with
	          		// movePower 0.001 gives velocity (0.3,0,0.4) and a yaw of Atan2(0.3,0.4),
	          		// about 36.9 degrees.
	          		directionY = touchEndPos.y - touchStartPos.y;
	           	//ベクトルの長さを求める
	           	//↑の移動量に速さを決める変数をかけて反映することにする（移動量は型がfloatなのでそれに合わせてると思われる
	           		float dragAreaX = directionX * movePower;
	           		float dragAreaZ = directionY * movePower;
	           	//ラジアンを確認角度に変換
	           		float radian = Mathf.Atan2( dragAreaX, dragAreaZ ) * Mathf.Rad2Deg;
	           	//長さに基づいて角度を変更
	           		transform.rotation = Quaternion.Euler(0, radian, 0);
	           	//速度ベクトルを設定して、オブジェクトを移動させる
	           		GetComponent<Rigidbody>().velocity = new Vector3( dragAreaX, 0, dragAreaZ );
			}
		}
	}

	//クリック判定ON
	public void ClickOn() {
		isClick = true;
		//0.2秒後にクリック取り消しメソッドを呼ぶ
		Invoke ("ClickOff", 0.2f);
	}
	
	public bool IsClick () {
		return isClick;
	}

	//クリック判定OFF
	public void ClickOff () {
		isClick = false;
	}
	
	public void FlickOff () {
		isFlick = false;
	}
	
	public bool IsFlick() {
		return isFlick;
	}
}
