using UnityEngine;

public class ChangeLevel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Clears the save state and saveMe so the loaded level starts with no respawn point.
	/// </summary>
	public void LoadLevel(string sceneName)
	{
		CoinCounter.isSave = 0;
		Buttons_Event.saveMe = false;
		Back.no = 4;
		Application.LoadLevel (sceneName);
	}

}
