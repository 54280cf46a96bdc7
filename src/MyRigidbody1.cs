/*
 * activate adds a Rigidbody of mass 100 when none exists and makes the CapsuleCollider solid.
 * After one second, Update removes the body and makes the collider a trigger again, retrying every
 * second while the body is still falling.
 */
using UnityEngine;

public class MyRigidbody1 : MonoBehaviour {

	public float bodyTime;
	public Rigidbody rd;

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (bodyTime > 0) {
			bodyTime -= Time.deltaTime;
			if (bodyTime <= 0) {
				if (rd.velocity.y >= 0) {
					Destroy(rd);
					rd = null;
					GetComponent<CapsuleCollider>().isTrigger = true;
					this.enabled = false;
				} else {
					bodyTime = 1;
				}
			}
		}
		
	}

	public void activate() {
		if (GetComponent<Rigidbody>() == null) {
			rd = gameObject.AddComponent<Rigidbody>();
			rd.mass = 100;
			rd.drag = 0;
			activate();
		}
		
		this.enabled = true;
		GetComponent<CapsuleCollider>().isTrigger = false;
		bodyTime = 1;
	}
}
