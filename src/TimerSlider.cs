/*
 * Counts value down by frame time while booster_control.boostclick is set and scales the first
 * child's width to value/max, so 15 of 30 gives 0.5. The bar turns red with 4 seconds left, and
 * timeOver fires once at zero because value is then no longer above 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerSlider : MonoBehaviour {

	Transform fill;
	public Animator anim;
	public Color normal;

	public float max;
	public float value;

	Vector2 v;

	public delegate void TimeOver();

	public TimeOver timeOver;

	void Start () {
		fill = transform.GetChild(0);
		v = fill.localScale;
		v.x = GetScale(value);
		fill.localScale = v;

	}

	void Update () {
		if (booster_control.boostclick)
		if (value > 0) {
			value -= Time.deltaTime;
			v.x = GetScale(value);
			fill.localScale = v;


			if (value <= 4) {
				anim.SetTrigger("timeout");
				transform.GetChild(0).GetComponent<Image>().color = Color.red;

			} else { 
				transform.GetChild(0).GetComponent<Image>().color = normal;
				anim.SetTrigger("stop");
			}

			if (value <= 0) {
				v.x = 0;
				fill.localScale = v;
				if (timeOver != null) {timeOver();}
			}
		}
	}

	float GetScale (float val) {
		return (value / max);
	}
}
