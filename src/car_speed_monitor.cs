using UnityEngine;

public class car_speed_monitor : MonoBehaviour {

	/// <summary>
	/// Scaled time counted while not_slowdown.monitor_car is set; destination logs it.
	/// </summary>
	public static float time;

	// Update is called once per frame
	void Update () {
		if (not_slowdown.monitor_car) {
			time += Time.deltaTime;
		}
	}
}
