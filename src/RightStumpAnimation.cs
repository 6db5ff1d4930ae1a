using UnityEngine;

/// <summary>
/// Tips the right stump after a ball hits it and raises a static flag for the right bail animation.
/// </summary>
public class RightStumpAnimation : MonoBehaviour {

	private int collisionCheck;
	public static int RightStumpHit = 0;
	private float RotationSpeed = 300.0f;
	private float RandomXRotation;
	private float RandomZRotation;

	void Awake(){
		// Statics survive scene loads, so this clears the flag for a new game.
		RightStumpHit = 0;
	}

	void Start(){
		RandomXRotation = Random.Range (355.0f, 359.9f);
		RandomZRotation = Random.Range (0.0f, 3.0f);
	}

	void FixedUpdate(){
		if (collisionCheck == 1) {
			if (transform.eulerAngles.x == 0.0f || transform.eulerAngles.x >= RandomXRotation) {
				transform.Rotate (new Vector3 (-RotationSpeed * Time.deltaTime, 0.0f,0.0f));
			}
			if (transform.eulerAngles.z == 0.0f || transform.eulerAngles.z >= 360.0f - RandomZRotation) {
				// Rotates -6 degrees on z per 0.02 s step while z is 0 or at least 360 minus the
				// random limit.
				transform.Rotate (new Vector3 (0.0f,0.0f,-RotationSpeed * Time.deltaTime));
			}
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Ball") {
			collisionCheck = 1;	
			RightStumpHit = 1;
			// Adds to the counter that MiddleStumpAnimation resets in its Awake.
			MiddleStumpAnimation.StumpHitSoundController += 1;

		}
	}
}
