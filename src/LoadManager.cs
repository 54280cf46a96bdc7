/*
 * Starts an async scene load by name and shows this object's Canvas. Update slides img from x -800
 * toward 0 as loading progresses; for example, progress 0.5 puts it at -400.
 */
using UnityEngine;
using UnityEngine.UI;

public class LoadManager : MonoBehaviour {

	public string levelName;
	AsyncOperation async;
	public static LoadManager me;
	public bool isLoading;

	public Transform img;

	void Awake () {
		me = this;
	}

	public void StartLoading(string lvl) {
		levelName = lvl;
		isLoading = true;
		async = Application.LoadLevelAsync(levelName);
		async.allowSceneActivation = true;
		GetComponent<Canvas>().enabled = true;
		me = null;
	}

	void Update () {
		if (isLoading) {
			img.transform.localPosition = new Vector2(-800 * (1 - async.progress), 0);
		}
	}
}
