using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// coins mirrors the "coins" PlayerPrefs key, and current counts the coins added since the last
/// Awake.
/// </summary>
public class CoinManager : MonoBehaviour {

	public static int coins;								
	public static Text[] showCoin;
	public static Text[] currentCoin;
	public static Animator[] container;
	static int current;

	// Use this for initialization
	void Awake () {


		current = 0;

		// Retrieve the coins from the PlayerPrefs
		coins = GetCoins ();

		GameObject[] objs;

		objs = GameObject.FindGameObjectsWithTag ("CoinText");
		showCoin = new Text[objs.Length];
		for (int i = 0; i < objs.Length; i++) {
			showCoin[i] = objs[i].GetComponent<Text> ();
				}

		objs = GameObject.FindGameObjectsWithTag ("CurrentCoin");
		currentCoin = new Text[objs.Length];
		for (int i = 0; i < objs.Length; i++) {
			currentCoin[i] = objs[i].GetComponent<Text> ();
		}


		// The static HUD arrays are filled only here, so AddCoins, GrabCoins and Critical need an
		// Awake to have run first.
		objs = GameObject.FindGameObjectsWithTag ("CoinContainer");
		container = new Animator[objs.Length];
		for (int i = 0; i < objs.Length; i++) {
			container[i] = objs[i].GetComponent<Animator> ();
		}

		// Display in the HUD
		for (int i = 0; i < showCoin.Length; i++) {
			showCoin [i].text = "" + coins;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public static int GetCoins () {
		return PlayerPrefs.GetInt ("coins");

	}

	public static int GetCurrentCoins () {
		return current;

	}

	public static void AddCoins (int v) {

		current += v;
		// Add coins to current number of coins
		coins += v;

		// Update PlayerPrefs
		PlayerPrefs.SetInt ("coins", coins);
		
		// Display in the HUD
		for (int i = 0; i < showCoin.Length; i++) {
			showCoin [i].text = "" + coins;
		}
	}

	public static bool GrabCoins (int v) {
		
		// The balance is re-read from PlayerPrefs here. If v is larger than it, nothing changes
		// and false is returned.
		int coins = PlayerPrefs.GetInt ("coins");
				
		// If there are enough coins
		if (v <= coins)
		{
			coins -= v;
			CoinManager.coins = coins;

			// Deduct coins
			PlayerPrefs.SetInt ("coins", coins);

			// Display in the HUD
			for (int i = 0; i < showCoin.Length; i++) {

				print ("Displaying..");
				showCoin [i].text = "" + coins;
			}

			return true;
		}

		return false;


    }

	public static void Critical(){
		for (int i = 0; i < container.Length; i++) {
			container [i].SetTrigger ("Active");
		}
	}
}
