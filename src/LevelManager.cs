/*
 * Keeps per-map level progress in PlayerPrefs and drives one level-select button. A level's rating
 * is stored under "Level"+MapManager.index+level, where 0 means unreached, 1 means reached and 2
 * to 4 mean one to three stars. The reachable level minus one is stored under
 * "Level"+MapManager.index, and "Collection" holds the star total. Start reads the button's state
 * to toggle its children, and LoadLevel starts the scene through LoadManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour {
    public static int CurruntLevel = 1;
    public Text label;
	// Use this for initialization
	void Awake () {
	}

	// Use this for initialization
	void Start () {
		// Child 2 holds the level number text that GetState reads, so this has to run before the
		// switch.
		label = transform.GetChild(2).GetComponent<Text>();
		switch (GetState()) {
		// State 0 hides children 4 to 10 and leaves child 3 shown.
		case 0: 
			transform.GetChild(4).gameObject.SetActive(false); 
			transform.GetChild(10).gameObject.SetActive(false); 
			transform.GetChild(4).gameObject.SetActive(false); 
			transform.GetChild(5).gameObject.SetActive(false); 
			transform.GetChild(6).gameObject.SetActive(false); 
			transform.GetChild(7).gameObject.SetActive(false); 
			transform.GetChild(8).gameObject.SetActive(false); 
			transform.GetChild(9).gameObject.SetActive(false); 
			break;
		case 1: 
			transform.GetChild(3).gameObject.SetActive(false); 
			break;
		// States 2 to 4 hide children 3, 4 and 10 and show three of children 5 to 9, moving up one
		// per state: 5 to 7, then 6 to 8, then 7 to 9.
		case 2: 
			transform.GetChild(10).gameObject.SetActive(false); 
			transform.GetChild(3).gameObject.SetActive(false); 
			transform.GetChild(4).gameObject.SetActive(false); 
			transform.GetChild(5).gameObject.SetActive(true); 
			transform.GetChild(6).gameObject.SetActive(true); 
			transform.GetChild(7).gameObject.SetActive(true); 
			transform.GetChild(8).gameObject.SetActive(false); 
			transform.GetChild(9).gameObject.SetActive(false); 
			break;
		case 3: 
			transform.GetChild(10).gameObject.SetActive(false); 
			transform.GetChild(3).gameObject.SetActive(false); 
			transform.GetChild(4).gameObject.SetActive(false); 
			transform.GetChild(5).gameObject.SetActive(false); 
			transform.GetChild(6).gameObject.SetActive(true); 
			transform.GetChild(7).gameObject.SetActive(true); 
			transform.GetChild(8).gameObject.SetActive(true); 
			transform.GetChild(9).gameObject.SetActive(false); 
			break;
		case 4: 
			transform.GetChild(10).gameObject.SetActive(false); 
			transform.GetChild(3).gameObject.SetActive(false); 
			transform.GetChild(4).gameObject.SetActive(false); 
			transform.GetChild(5).gameObject.SetActive(false); 
			transform.GetChild(6).gameObject.SetActive(false); 
			transform.GetChild(7).gameObject.SetActive(true); 
			transform.GetChild(8).gameObject.SetActive(true); 
			transform.GetChild(9).gameObject.SetActive(true); 
			break;
		}
	}
	
	public static void SetRate(int rate) {
		int current = GetRate();
		// Only a better result counts; stars added equal the gain, e.g. 2 to 4 adds 2. A level still
		// at state 0 (reached by Next, not shown on the level select) counts as state 1.
		if (rate > current) {
			AddStar(rate - (current == 0 ? 1 : current));
			SaveRate(rate);
		}
	}
	
	public static int GetRate() {
		return PlayerPrefs.GetInt("Level" + MapManager.index + CurruntLevel);
	}
	public static void SaveRate(int rate)    {
		PlayerPrefs.SetInt("Level" + MapManager.index + CurruntLevel, rate);
	}
	
	
	/// <summary>
	/// The stored value is reachable minus one, so finishing level 3 while reachable is 3 stores 3
	/// and opens level 4; replaying an earlier level changes nothing.
	/// </summary>
	public static void Upgrade() {
		if (CurruntLevel >= reachableLevel()) { 
			setReachable(CurruntLevel + 1);
		}
	}


	public void LoadLevel() {
			CurruntLevel = int.Parse(label.text);
			if (CurruntLevel <= reachableLevel() || MapManager.allow) {
				FindObjectOfType<LoadManager>().StartLoading("Level" + CurruntLevel);
				FindObjectOfType<Back>().enabled = false;
			}
	}

	IEnumerator waitLoading () {
		yield return new WaitForSeconds(1.5f);
		LoadManager.me.StartLoading("Level" + CurruntLevel);
	}

	/// <summary>
	/// With allow set, an unreached level reads as 1 without being saved; otherwise an unreached
	/// level within reach is promoted to 1 and saved.
	/// </summary>
	public int GetState() {
		int i = PlayerPrefs.GetInt("Level" + MapManager.index + label.text);
		if (i == 0 && MapManager.allow) {i = 1;}
		if (i == 0 && int.Parse(label.text) <= reachableLevel()) { 
			i = 1; 
			PlayerPrefs.SetInt("Level" + MapManager.index + label.text, 1);
		}

		return i;
	}

	public static int reachableLevel() {
		return PlayerPrefs.GetInt("Level" + MapManager.index) + 1; 
	}


	public static void setReachable(int i) {
		PlayerPrefs.SetInt("Level" + MapManager.index, i - 1);
	}


	/// <summary>
	/// Sums rating minus one over levels 1 to reachable, so ratings 4, 2 and 1 give 3 + 1 + 0 = 4.
	/// </summary>
	public static int CollectedStars() {
		int i = 0;
		
		for (int j = 1; j <= reachableLevel(); j++) {
			int s = PlayerPrefs.GetInt("Level" + MapManager.index + j);
			if (s > 1) {
				i +=  (s - 1); 
			}
		}
		return i;
	}


	/// <summary>
	/// SetRate calls this before SaveRate, so the old rating is still counted and amount supplies
	/// the gain: raising a rating from 2 to 4 counts 1 and adds 2, giving 3.
	/// </summary>
	public static void AddStar(int amount) {
		PlayerPrefs.SetInt("Collection", CollectedStars() + amount);
	}



	public static void Next() {
		if (CurruntLevel < 15) CurruntLevel++;
		else { MapManager.index++; CurruntLevel = 1; }
	}
}
