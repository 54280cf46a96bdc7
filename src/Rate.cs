/*
 * Shows a rating prompt through an Animator trigger at growing intervals until the player rates or
 * declines, both of which set feedback to 1 and stop later prompts.
 */
using UnityEngine;

public class Rate : MonoBehaviour {
	public static int count = 0;
	public static int shown = 0;
	static Rate me;
	bool active;
	// Use this for initialization
	void Start () {
		me = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Show () {
		count++;
		if (PlayerPrefs.GetInt("feedback") == 0 && count == 3) {
			transform.GetComponent<Animator>().SetTrigger("show");
			active = true;
			shown++;
			// Setting count to minus shown makes each later prompt need one more Show call: after
			// the first prompt at 3 calls, the next comes 4 calls later, then 5.
			count = -shown;
		} else { cancel(); }
	}

	public void rate() {
		PlayerPrefs.SetInt("feedback",1);
		Application.OpenURL("https://play.google.com/store/apps/details?id="+Application.identifier+"&hl=en");
	}

	public void cancel() {
	}

	public void Never() {
		PlayerPrefs.SetInt("feedback",1);
	}
}
