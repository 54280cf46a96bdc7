using UnityEngine;

public class booster_control : MonoBehaviour {

	/// <summary>
	/// True while the booster button is held; TimerSlider counts down only then.
	/// </summary>
	public static bool boostclick;

	// called when the booster button is pressed
	public void boost_press () {
		boostclick = true;
	}

	// called when the booster button is released
	public void boost_release () {
		boostclick = false;
	}
}
