/*
 * Tips the bowler-end right stump after a ball strikes it and raises a static flag for the bowler
 * right bail. The middle stump's shared counter decides whether this hit plays the sound.
 */
using UnityEngine;

public class BowlerRightStumpAnimation : MonoBehaviour {

    public static int BowlerRightStumpHit = 0;
    private int collisionCheck;
    private float RotationSpeed = 300.0f;
	private float RandomXRotation;
	private float RandomZRotation;

	void Awake(){
		// Cleared on every load because static values persist between scenes.
		BowlerRightStumpHit = 0;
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
			// Turns the stump by -6 degrees on z per 0.02 s step while z is 0 or at least 360
			// minus the random 0–3 limit. A single step from 0 wraps to 354 and stops the turning.
			if (transform.eulerAngles.z == 0.0f || transform.eulerAngles.z >= 360.0f - RandomZRotation) {
				transform.Rotate (new Vector3 (0.0f,0.0f,-RotationSpeed * Time.deltaTime));
			}
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Ball") {
			collisionCheck = 1;
            BowlerRightStumpHit = 1;
            // Only the first ball hit counted on the bowler stumps makes the counter equal 1.
            BowlerMiddleStumpAnimation.StumpHitSoundController += 1;
			if (BowlerMiddleStumpAnimation.StumpHitSoundController == 1) {
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
			}
		}
	}
}
