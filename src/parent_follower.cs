/*
 * setup hands the object from physics to a pivot: the body turns kinematic, and Update copies the
 * pivot's position and eases toward its rotation. Once within 1 unit of destination, reset
 * restores physics with a fifth of the saved velocity.
 */
using UnityEngine;

public class parent_follower : MonoBehaviour {
    public Transform pivot;
	public Vector3 destination;
	Vector3 velocity;
	// Use this for initialization
	void Start () 
	{
	
	}

    public void setup(Transform pv)
    {
        this.pivot = pv;
		pivot.GetComponent<Animator>().SetTrigger("run");
		velocity = gameObject.GetComponent<Rigidbody>().velocity;
		gameObject.GetComponent<Rigidbody>().isKinematic = true;
        this.enabled = true;


    }
	public void reset()
	{
		gameObject.GetComponent<Rigidbody>().isKinematic = false;
		gameObject.GetComponent<Rigidbody>().velocity = velocity*0.2f;
		this.enabled = false;
	}

	// Update is called once per frame
	void Update () 
	{
		transform.position = pivot.transform.position;
			transform.rotation =Quaternion.Lerp(transform.rotation,pivot.rotation,Time.deltaTime*0.2f);
		if (Vector3.Distance(this.transform.position,destination)<1){
			reset();
		}
	}
}
