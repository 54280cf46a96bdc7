/*
 * Records where the player last passed a checkpoint. On contact it plays the child particle
 * effect, stores the checkpoint position and the player's rotation in shared statics, then hides
 * itself 0.35 s later.
 */
using UnityEngine;

public class checkpoint : MonoBehaviour {


	public static Vector3 pos;
	public static Vector3 rotation;

	// Use this for initialization
	void Start () {
		pos= Vector3.zero;
		rotation = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other){

		if (other.gameObject.tag == "Player") {

			transform.GetChild(0).GetComponent<ParticleSystem>().Play();

			pos = transform.position;
			rotation = other.transform.eulerAngles;

			Invoke("disable_checkpoint", 0.35f);

		}

	}

	public void disable_checkpoint(){

		gameObject.SetActive (false);
	
	}


}
