/*
 * Tracks the player's progress through a level from the trigger volumes it touches. It counts
 * collected coins, starts the Timer at the start point, and records save points together with the
 * Timer value at each one. At the end point it runs a coroutine that pauses the game, shows the
 * completion canvas and awards one to three stars from the Timer's maxtime. Start must run first,
 * because it resets the shared static state and picks the two star thresholds for
 * LevelManager.CurruntLevel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CoinCounter : MonoBehaviour
{


	void Start(){

		isCar = true;
		isStart = 0;
		no = 0;

		// Lower maxtime earns more stars. A level outside 1 to 15 leaves both thresholds at 0, so
		// LevelComplete falls through to one star.
		if (LevelManager.CurruntLevel == 1) {
			Rate2Time = 40;
			Rate3Time = 25;
		} else if (LevelManager.CurruntLevel == 2) {
			Rate2Time = 45;
			Rate3Time = 30;
		} else if (LevelManager.CurruntLevel == 3) {
			Rate2Time = 70;
			Rate3Time = 50;
		} else if (LevelManager.CurruntLevel == 4) {
			Rate2Time = 80;
			Rate3Time = 60;
		} else if (LevelManager.CurruntLevel == 5) {
			Rate2Time = 80;
			Rate3Time = 60;
		} else if (LevelManager.CurruntLevel == 6) {
			Rate2Time = 90;
			Rate3Time = 70;
		} else if (LevelManager.CurruntLevel == 7) {
			Rate2Time = 90;
			Rate3Time = 70;
		} else if (LevelManager.CurruntLevel == 8) {
			Rate2Time = 130;
			Rate3Time = 110;
		} else if (LevelManager.CurruntLevel == 9) {
			Rate2Time = 140;
			Rate3Time = 120;
		} else if (LevelManager.CurruntLevel == 10) {
			Rate2Time = 150;
			Rate3Time = 130;
		} else if (LevelManager.CurruntLevel == 11) {
			Rate2Time = 160;
			Rate3Time = 140;
		} else if (LevelManager.CurruntLevel == 12) {
			Rate2Time = 160;
			Rate3Time = 140;
		} else if (LevelManager.CurruntLevel == 13) {
			Rate2Time = 160;
			Rate3Time = 140;
		} else if (LevelManager.CurruntLevel == 14) {
			Rate2Time = 200;
			Rate3Time = 180;
		} else if (LevelManager.CurruntLevel == 15) {
			Rate2Time = 200;
			Rate3Time = 180;
		}

	}
	/// <summary>
	/// Static, so other scripts see the same coin count; Start resets it to 0.
	/// </summary>
	public static int no=0;
	private int Rate1Time;
	private int Rate2Time;
	private int Rate3Time;
	public static int checkStar;
	/// <summary>
	/// Set to 1 or 2 by the Save and Save2 triggers, and read by User.waitOver to decide whether to
	/// offer a respawn.
	/// </summary>
	public static int isSave;
	public static int isStart;
	public  Vector3 v3;
	public GameObject checkPoint;
	public static float SavedTime;
	public static bool isCar;
	private bool levelcomplete;

	void Update(){ 
		

	}

	void OnTriggerEnter(Collider other)
	{
		if (other.CompareTag ("coin")) {
			// Disabling the collider first stops a second trigger on this coin before Destroy
			// takes effect at the end of the frame.
			other.GetComponent<SphereCollider> ().enabled = false;
			no++;
			GameObject.FindGameObjectWithTag("CoinContainer").GetComponent<Animator> ().SetTrigger ("Active");
			GameObject.FindGameObjectWithTag ("CoinContainer").transform.GetChild(0).GetComponent<Text> ().text = no.ToString ();
			other.gameObject.GetComponent<Animator> ().enabled = true;
			// A stored value of 0, which is also what GetInt returns when the key is unset, means
			// sound is on.
			if (PlayerPrefs.GetInt ("Sound") == 0)
				GameObject.Find ("CoinSound").GetComponent<AudioSource> ().Play ();
			Destroy (Instantiate (Resources.Load<GameObject> ("PickupCoin"), other.transform.position,Quaternion.identity),1f);

			Destroy(other.gameObject);
		
		} else if (other.CompareTag ("StartPoint")) {
			
			// The Timer is re-enabled on every entry, but the animation and sound below run only
			// on the first entry, guarded by isStart.
			FindObjectOfType<Timer> ().enabled = true;

			if (isStart != 1) {
				
				isStart = 1;
				GameObject.Find ("Timer1").GetComponent<Animator> ().SetTrigger ("play");
				if (PlayerPrefs.GetInt ("Music") == 0)
					GameObject.Find ("SavepointSound").GetComponent<AudioSource> ().Play ();
			}

		} else if (other.CompareTag ("EndPoint")) {
			FindObjectOfType<Timer> ().enabled = false;
			// The flag keeps repeated EndPoint contacts from starting LevelComplete more than
			// once.
			if (!levelcomplete) {
				levelcomplete = true;
				StartCoroutine ("LevelComplete");
			}
		} else if (other.CompareTag ("Save")) {

			Destroy (other.gameObject);
			Destroy (GameObject.Find ("SavepointPartical"));
			if (PlayerPrefs.GetInt ("Music") == 0)
				GameObject.Find ("SavepointSound").GetComponent<AudioSource> ().Play ();
			isSave = 1;
			GameObject.Find ("SavepointImage").GetComponent<Animator> ().SetTrigger ("play");
			// Stored rounded to a whole number, so 37.6 becomes 38.
			SavedTime = Mathf.RoundToInt (FindObjectOfType<Timer> ().maxtime);
			print (SavedTime);

		} else if (other.CompareTag ("Save2")) {

			Destroy (other.gameObject);
			Destroy (GameObject.Find ("SavepointPartical2"));
			if (PlayerPrefs.GetInt ("Music") == 0)
				GameObject.Find ("SavepointSound").GetComponent<AudioSource> ().Play ();
			isSave = 2;
			GameObject.Find ("SavepointImage").GetComponent<Animator> ().SetTrigger ("play");
			SavedTime = Mathf.RoundToInt (FindObjectOfType<Timer> ().maxtime);
		}

	}

	IEnumerator LevelComplete(){

		// The body is frozen only after a one-second wait, so the car keeps moving briefly past
		// the end point.
		yield return new WaitForSeconds(1);
		this.GetComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
	
		GameState.Pause ();
		LevelManager.Upgrade ();
		
		GameObject.Find ("LevelComplete").GetComponent<Canvas>().enabled = true;
		GameObject.Find ("background_sound").GetComponent<AudioSource>().enabled=false;

		if (PlayerPrefs.GetInt ("Music") == 0)
			GameObject.Find ("GamewinSound").GetComponent<AudioSource> ().Play ();
		
		// Example for level 3 (Rate3Time 50, Rate2Time 70): maxtime 40 gives three stars, 60 gives
		// two, and 70 or more gives one. LevelManager.SetRate receives the star count plus one.
		if (FindObjectOfType<Timer> ().maxtime < Rate3Time) {

			FindObjectOfType<Rating> ().Show (3);
			checkStar = 3;
			LevelManager.SetRate (checkStar + 1);

		} else if (FindObjectOfType<Timer> ().maxtime >= Rate3Time && FindObjectOfType<Timer> ().maxtime < Rate2Time) {

			FindObjectOfType<Rating> ().Show (2);
			checkStar = 2;
			LevelManager.SetRate (checkStar + 1);

		} else {
			
			FindObjectOfType<Rating> ().Show (1);
			checkStar = 1;
			LevelManager.SetRate (checkStar + 1);

		}

		LevelManager.Upgrade ();
		FindObjectOfType<CoinCounter2>().StartCoroutine ("wait");
		Back.no = 11;
	}
}
