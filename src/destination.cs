/*
 * Logs the car_speed_monitor time when the player enters this trigger.
 */
using UnityEngine;

public class destination : MonoBehaviour {

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag=="Player")
		{
			print("finish"+car_speed_monitor.time);

			
		}
	}


	}
