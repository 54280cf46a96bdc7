/*
 * Freezes this object while the game is not playing and restores it afterwards; an object marked
 * issemipause also keeps running while the static semipause is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Pause : MonoBehaviour {
	
	public bool paused = false;
	public Animator animator;
	public Rigidbody2D body;
	public Vector2 velocity;
	public Vector3 position,angles;
    
	RigidbodyConstraints2D constraints;


	public static bool semipause = false;
	public bool issemipause = false;

	// Use this for initialization
	void Start () {
		animator=GetComponent<Animator>();
		body=GetComponent<Rigidbody2D>();
		position = gameObject.transform.position;
		angles = gameObject.transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		if (GameState.isPlaying() || (issemipause && semipause)) {
			if (paused) {
				paused = false;
				if (animator != null) { animator.enabled = true; }
				if (body != null) { 
					body.constraints=constraints;
					body.velocity = velocity; 
				}
			}
			
		} else if (!paused) {
			paused = true;
			if (animator != null) { animator.enabled = false; }
			if (body != null) { 
				velocity = body.velocity;
				constraints=body.constraints;
				body.constraints = RigidbodyConstraints2D.FreezeAll;
			}
			position = gameObject.transform.position;
			angles = gameObject.transform.eulerAngles;
		} else {
			gameObject.transform.position = position;
			gameObject.transform.eulerAngles = angles;
		}
	}
}
