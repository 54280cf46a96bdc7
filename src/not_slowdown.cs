/*
 * When a Player-tagged collider enters, sets the static touched, triggered and monitor_car flags
 * and adds 100 coins. It fires move on the object named player, then moves the "player" child of
 * the Player-tagged object to local x -15 and fires its rotate_left trigger. Start clears touched
 * and sets the time scale to 1.
 */
using UnityEngine;

public class not_slowdown : MonoBehaviour {

	float mass;
	public float time;
	public static bool touched;
	GameObject temp_player;
	public static bool monitor_car;
	public static bool triggered;

	// Use this for initialization
	void Start () {
		touched = false;
		Time.timeScale = 1f;
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Player")
		{
			temp_player = other.gameObject;
			monitor_car = true;
			triggered = true;
			CoinManager.AddCoins(100);
			touched = true;
			GameObject.Find("player").GetComponent<Animator>().SetTrigger("move");
			Vector3 v3=GameObject.FindGameObjectWithTag("Player").gameObject.transform.Find("player") .gameObject.transform.localPosition;
			v3.x=-15f;
			GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.transform.localPosition=v3;
			GameObject.FindGameObjectWithTag("Player").transform.Find("player").gameObject.GetComponent<Animator>().SetTrigger("rotate_left");
		}
	}


}
