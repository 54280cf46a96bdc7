/*
 * Turns on-screen button presses into the static horizontal and vertical inputs that other scripts
 * read. It swaps button sprites and starts or stops two particle systems as the throttle or brake
 * is pressed, and it toggles reverse with a camera animation. When the car is lost it waits, then
 * either offers a respawn if a save point was reached or shows the game-over canvas and pauses.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class User : MonoBehaviour {

	public static float vertical;	
	public static float horizontal;	
	
	private int front;

	public GameObject steering;

	//reverse necessary
	public static bool isReverse;
	
	//brake-gear
	public Image gear, brek;
	public Sprite gearPress, gearUnpress, brekPress, brekUnpress;
	public Animator WheelAnim;
	private int preState;


	public ParticleSystem ps1, ps2;

	// Use this for initialization
	void Start () {

		vertical=0;
		horizontal=0;
		not_slowdown.triggered = false;
		isReverse = false;
	}
	
	// Update is called once per frame
	void FixedUpdate () {

		// While the steering object is active, its axis overrides whatever sh or rh last set.
		if(steering.active == true)
		{
			horizontal=Steering.axis;
		}

	}

	public void setReverse(){

		isReverse = !isReverse;

		if(isReverse)
			GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetTrigger("backcamera");
		else
			GameObject.FindGameObjectWithTag("Player").GetComponent<Animator>().SetTrigger("frontcamera");

	}

	// called when left button is pressed
	public void sh(int f)
	{
		horizontal = f;
	}

	// called when left button is released
	public void rh()
	{
		horizontal = 0;
	}

	bool init;

	public void Play(){

		// ps1 and ps2 are looked up by name on the first call. init is set only when ps1 is found,
		// so the lookup repeats until it succeeds.
		if (!init) {
			ps1 = GameObject.Find ("ps1").GetComponent<ParticleSystem> ();
			ps2 = GameObject.Find ("ps2").GetComponent<ParticleSystem> ();

			if (ps1 != null)
				init = true;

		}

		if (ps1 != null) {			
			ps1.Play ();
			ps2.Play ();		
		}
		
	}

	public void Stop(){

		if (!init) {
			ps1 = GameObject.Find ("ps1").GetComponent<ParticleSystem> ();
			ps2 = GameObject.Find ("ps2").GetComponent<ParticleSystem> ();

			if (ps1 != null)
				init = true;
		}

		if (ps1 != null) {
			ps1.Stop ();
			ps2.Stop ();
		}
	}

	// called when right button is pressed
	public void sv(int f)
	{
		front = f;

		// A negative f is the brake, and zero or positive is the throttle. front keeps the sign so
		// that rv knows which sprite to reset.
		if (f < 0) {
			brek.sprite = brekPress;
			Stop();
		} else {
			Play();
			gear.sprite = gearPress;

		}
		
		vertical = f;

	}

	// called when right button is released
	public void rv()
	{
		if(front<0){
			brek.sprite = brekUnpress;
			Stop ();
		}
		else{
			gear.sprite=gearUnpress;
			Stop ();
			
		}
		vertical = 0;

	}

	public void ShowGameOver(){
		StartCoroutine("waitOver");
	}


	IEnumerator waitOver(){

		yield return new WaitForSeconds(2f);


		// A respawn is offered after save point 1 only from level 4 on, and after save point 2 on
		// any level.
		if ((LevelManager.CurruntLevel >= 4 && CoinCounter.isSave == 1) || CoinCounter.isSave == 2) {

			Buttons_Event.saveMe = false;
			GameObject.Find ("RespawnObject").transform.GetChild (0).gameObject.SetActive (true);
			if (PlayerPrefs.GetInt ("Music") == 0)
				GameObject.Find ("RespawnSound").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("RespawnObject").GetComponent<Animator> ().SetTrigger ("play");

			StartCoroutine ("callGameOver");

		} else {

			GameObject.Find ("GameOver_Canvas").GetComponent<Canvas>().enabled = true;
			FindObjectOfType<Timer> ().enabled = false;
			
			GameState.Pause ();
			
			if (PlayerPrefs.GetInt ("Music") == 0)
				GameObject.Find ("GameoverSound").GetComponent<AudioSource> ().Play ();
			
			Buttons_Event.saveMe = false;
			Back.no = 9;

		}

	}

	IEnumerator callGameOver(){
		yield return new WaitForSeconds(4.5f);
		// saveMe is cleared before this wait, so the game-over canvas appears after 4.5 s unless
		// something sets it to true in the meantime.
		if (!Buttons_Event.saveMe) {

			GameObject.Find ("GameOver_Canvas").GetComponent<Canvas> ().enabled = true;
			FindObjectOfType<Timer> ().enabled = false;
			GameState.Pause ();
			if (PlayerPrefs.GetInt ("Music") == 0)
				GameObject.Find ("GameoverSound").GetComponent<AudioSource> ().Play ();
			Buttons_Event.saveMe = false;
			Back.no = 9;

		} 	
	}


}
