/*
 * On any trigger contact it resets the time scale to 1. It then makes breakable objects and trees
 * react by adding MyRigidbody or MyRigidbody1 when absent and activating it; trees also play a
 * sound.
 */
using UnityEngine;

public class collision_control : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		Time.timeScale = 1;

		if(other.gameObject.tag=="breakable")
		{
			if(other.GetComponent<MyRigidbody>()==null)
			{
				other.gameObject.AddComponent<MyRigidbody>();
			}
			other.GetComponent<MyRigidbody>().activate();
		}
		else if(other.gameObject.tag=="tree")
		{
			if (PlayerPrefs.GetInt ("Sound") == 0)
				GameObject.Find ("TreeSound").GetComponent<AudioSource> ().Play ();
			if(other.GetComponent<MyRigidbody1>()==null)
			{
				other.gameObject.AddComponent<MyRigidbody1>();
			}
			other.GetComponent<MyRigidbody1>().activate();
		}
	}


}
