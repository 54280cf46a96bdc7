using UnityEngine;

public class Buttons_Event : MonoBehaviour {

	/// <summary>
	/// Set by SaveMe; User.callGameOver shows the game-over screen only while it is false.
	/// </summary>
	public static bool saveMe;

	// called by the button of the respawn offer
	public void SaveMe () {
		saveMe = true;
		GameObject.Find ("RespawnObject").transform.GetChild (0).gameObject.SetActive (false);
		// The timer goes back to the time kept at the last save point.
		FindObjectOfType<Timer> ().maxtime = CoinCounter.SavedTime;
		Respawn ();
	}

	// called by the respawn button that Critical shows
	public void Respawn () {
		GameObject car = GameObject.FindGameObjectWithTag ("Player");
		car.transform.position = checkpoint.pos;
		car.transform.eulerAngles = checkpoint.rotation;
		car.GetComponent<Rigidbody> ().velocity = Vector3.zero;
	}
}
