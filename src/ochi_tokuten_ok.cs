/*
 * On click, returns the character tagged ochi_main to its base pose with modori and sets the
 * Animator bool lvup_e. After 0.5 s it deactivates this object and sets ochi_tokuten_m.rock_b to
 * 3, so the pege colliders are enabled again.
 */
using UnityEngine;

public class ochi_tokuten_ok : MonoBehaviour 
	{
	    protected Animator  anim;
		private ochi_toku_chara ochi_toku_chara ;
		private GameObject ochi_chara;
				private ochi_tokuten_m ochi_tokuten_m;
    void Start()
    {
			this.ochi_tokuten_m=GameObject.Find("tokuten_m").GetComponent<ochi_tokuten_m>();
        anim = GetComponent<Animator>();

    }


    // Update is called once per frame
    void Update () {

    }

		void dest(){
			gameObject.SetActive(false);
			this.ochi_tokuten_m.rock_b=3;
		}
		public void outobj(){
					anim.SetBool("lvup_e",true);
		}
		public void outobj2(){
					anim.SetBool("lvup_e",true);
					Invoke("dest", 0.5f);
		}
		void OnClick(){

			print("aaaaaaaaaaaa");

			ochi_chara =serchTag ("ochi_main");
			this.ochi_toku_chara=ochi_chara.GetComponent<ochi_toku_chara>();
			this.ochi_toku_chara.modori();
			outobj2();
		}
		
		/// <summary>
		/// Returns the last object FindGameObjectsWithTag lists; if none is tagged, it returns
		/// whatever ochi_chara held before.
		/// </summary>
		GameObject serchTag(string tagName)
		{
		    foreach(GameObject taggedGameObject in GameObject.FindGameObjectsWithTag(tagName))
		    {
				ochi_chara=taggedGameObject;

		    }
		    return ochi_chara;
		}		
	}
