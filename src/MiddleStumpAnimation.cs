/*
 * Tips the middle stump after a ball hits it. It sets the static flag that both the left and right
 * bail scripts check. It also owns the hit counter that the side stumps add to.
 */
using UnityEngine;

public class MiddleStumpAnimation : MonoBehaviour {

    public static int MiddleStumpHit = 0;
    private int collisionCheck;
    private float RotationSpeed = 300.0f;
	private float RandomXRotation;
	private float RandomZRotation;
	public static int StumpHitSoundController;

	void Awake(){
		MiddleStumpHit = 0;
		// Both statics persist across scenes, so they are cleared on each load.
		StumpHitSoundController = 0;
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
			// Rolls +6 degrees on z per step while z is at most the random 0–3 limit. This leans
			// the stump the opposite way to the side stumps.
			if (transform.eulerAngles.z <= RandomZRotation) {
				transform.Rotate (new Vector3 (0.0f,0.0f,RotationSpeed * Time.deltaTime));
			}
		}
	}

	void OnCollisionEnter(Collision col){
		if (col.gameObject.tag == "Ball") {	
			collisionCheck = 1;
            MiddleStumpHit = 1;
            StumpHitSoundController += 1;
		}
	}
}
