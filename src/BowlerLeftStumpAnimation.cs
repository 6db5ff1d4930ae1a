/*
 * Tips the bowler-end left stump after a ball hits it. The hit is published through a static flag
 * that the bowler bail script reads. The sound plays only when this is the first hit counted by
 * the shared counter.
 */
using UnityEngine;

public class BowlerLeftStumpAnimation : MonoBehaviour {

	private int collisionCheck;
    public static int BowlerLeftStumpHit = 0;
    private float RotationSpeed = 300.0f;
	private float RandomXRotation;
	private float RandomZRotation;

	void Awake(){
		// Static fields outlive a scene, so the flag is cleared on every load.
		BowlerLeftStumpHit = 0;
	}

	void Start(){
		RandomXRotation = Random.Range (355.0f, 359.9f);
		RandomZRotation = Random.Range (0.0f, 3.0f);
	}

	void FixedUpdate(){
		if (collisionCheck == 1) {			
			// Turns 6 degrees per 0.02 s step while x is 0 or above the random limit. For example,
			// with a limit of 357, one step from 0 wraps to 354 and the turning stops.
			if (transform.eulerAngles.x == 0.0f || transform.eulerAngles.x >= RandomXRotation) {
				transform.Rotate (new Vector3 (-RotationSpeed * Time.deltaTime, 0.0f,0.0f));
			}
		if (transform.eulerAngles.z == 0.0f || transform.eulerAngles.z >= 360.0f - RandomZRotation) {
				transform.Rotate (new Vector3 (0.0f,0.0f,-RotationSpeed * Time.deltaTime));
			}
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Ball") {	
			collisionCheck = 1;
			BowlerLeftStumpHit = 1;
			// Counter shared with the other bowler stumps, so only the first hit plays the sound.
			BowlerMiddleStumpAnimation.StumpHitSoundController += 1;
			// The counter is reset in BowlerMiddleStumpAnimation.Awake.
			if (BowlerMiddleStumpAnimation.StumpHitSoundController == 1) {
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
			}
		}
	}
}
