/*
 * Toggles background music and swaps this Image's sprite, storing the choice under "Music". A
 * value of 0, which is also the default for a missing key, means on, and 1 means off.
 */
using UnityEngine;
using UnityEngine.UI;


public class Music_Manager : MonoBehaviour {
	public Sprite off;
	Sprite on;
	Image music;
	
	// Use this for initialization
	void Start () {
		music = GetComponent<Image>();
		// The sprite set in the scene becomes the on sprite, so SoundOn relies on Start having
		// run.
		on = music.sprite;
		if (!SoundState()) {
			LoadSound();
			SoundOff();
		}
		print (PlayerPrefs.GetInt("Music"));
	}

	public static void LoadSound () {
	}
	
	public void FlipSound() {
		if (SoundState())
			SoundOff();
		else SoundOn();
		LoadSound();
		FindObjectOfType<SoundNew>().PlayTapSound();
		print (PlayerPrefs.GetInt("Music"));
	}
	
	public void SoundOn() {
		PlayerPrefs.SetInt ("Music", 0);
		GameObject.Find("background_sound").GetComponent<AudioSource>().enabled = true;
		music.sprite = on;

	}
	
	public void SoundOff() {
		PlayerPrefs.SetInt ("Music", 1);
		GameObject.Find("background_sound").GetComponent<AudioSource>().enabled = false;
		music.sprite = off;

	}

	public static bool SoundState() {
		if (PlayerPrefs.GetInt("Music") == 0) {
			return true;
		} else {
			return false;
		}
	}
	
}
