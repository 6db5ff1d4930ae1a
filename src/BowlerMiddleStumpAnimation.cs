/*
 * Tips the bowler-end middle stump after a ball hits it. It sets the static flag that both bowler
 * bails check. It also owns the hit counter that the three bowler stumps add to.
 */
using UnityEngine;

public class BowlerMiddleStumpAnimation : MonoBehaviour {

    public static int BowlerMiddleStumpHit = 0;
    private int collisionCheck;
    private float RotationSpeed = 300.0f;
	private float RandomXRotation;
	private float RandomZRotation;
	/// <summary>
	/// Shared by the three bowler stumps, so only the first hit plays the sound; resets in Awake.
	/// </summary>
	public static int StumpHitSoundController;

	void Awake(){
		BowlerMiddleStumpHit = 0;
		// The counter is reset here and only here, so this component must be in the scene for the
		// sound to play again.
		StumpHitSoundController = 0;
	}

	void Start(){
		RandomXRotation = Random.Range (355.0f, 359.9f);
		RandomZRotation = Random.Range (0.0f, 3.0f);
	}

	void FixedUpdate(){
		if (collisionCheck == 1) {			
			// Steps of 6 degrees continue until x wraps below the random limit, which falls
			// between 355 and 359.9.
			if (transform.eulerAngles.x == 0.0f || transform.eulerAngles.x >= RandomXRotation) {
				transform.Rotate (new Vector3 (-RotationSpeed * Time.deltaTime, 0.0f,0.0f));
			}
			// Leans the opposite way on z from the side stumps: +6 degrees per step while z is at
			// most the limit. With a limit of 2, one step from 0 reaches 6 and the turning stops.
			if (transform.eulerAngles.z <= RandomZRotation) {
				transform.Rotate (new Vector3 (0.0f,0.0f,RotationSpeed * Time.deltaTime));
			}
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Ball") {	
			collisionCheck = 1;
            BowlerMiddleStumpHit = 1;
            StumpHitSoundController += 1;
			if (StumpHitSoundController == 1) {
				AudioSource audio = GetComponent<AudioSource> ();
				audio.Play ();
			}
		}
	}
}
