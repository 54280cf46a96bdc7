/*
 * Every two seconds casts short rays down from the car centre and from each wheel to check ground
 * contact, counting the wheels that touch when the centre does.
 */
using UnityEngine;
using System.Collections;

public class detect_failure : MonoBehaviour {

	// Use this for initialization
	void Start () {

		StartCoroutine ("wait");
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	public Transform[] wheels;
	public Transform center;

	public bool cast_center()
	{


		// The ray is 0.2 units long along the car's own down direction, hits only layer 0 and
		// ignores triggers.
		if(Physics.Raycast(center.position,this.transform.TransformDirection(Vector3.down),0.2f,1,QueryTriggerInteraction.Ignore))
		{
			return true;

		}else
		{

			return false;
		}
	}


	public bool cast_wheel(Transform wheel){
		
		if(Physics.Raycast(wheel.position,this.transform.TransformDirection(Vector3.down),0.2f,1,QueryTriggerInteraction.Ignore))
		{
			return true;
			
		}else
		{
			return false;
		}
	}

	/// <summary>
	/// Restarting itself at the end makes this check repeat every two seconds.
	/// </summary>
	IEnumerator wait(){
		yield return new WaitForSeconds (2f);


		if(cast_center()){
			
		int g=0;
		 for(int i=0;i<wheels.Length;i++)
		{
			if(cast_wheel(wheels[i]))
			{
				g=g+1;
			}
		}
		}
		StartCoroutine ("wait");
	}
}
