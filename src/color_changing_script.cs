using UnityEngine;

public class color_changing_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		color_swap ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void color_swap(){

		GetComponent<SpriteRenderer> ().color = Color.cyan;
		// The two methods schedule each other, swapping cyan and yellow every 0.5 s, so one full
		// cycle takes 1 s.
		Invoke ("color_swap1", 0.5f);
	}

	public void color_swap1(){
		
		GetComponent<SpriteRenderer> ().color = Color.yellow;
		Invoke ("color_swap", 0.5f);
	}
}
