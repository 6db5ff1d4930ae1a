/*
 * Animates a bowler-end bail that flies off once the middle or left stump there has been hit. It
 * reads the static hit flags set by the stump scripts. Each physics step it lights two glow
 * children and moves the bail up, left and back until it passes one of three random limits. It
 * then switches to a descent that stops at height 0.6.
 */
using UnityEngine;

public class BowlerLeftBailDropAnimation : MonoBehaviour {

	/// <summary>
	/// A latch set once any limit is passed. Nothing clears it, so the descent check runs on every
	/// later step.
	/// </summary>
	private int UpwardTranslationCheck ;
	private float TranslateSpeed = 1.8f;
	private float RotateSpeed = 600.0f;
	private float RandomTranslationX1 ;
	private float RandomTranslationY1 ;
	private float RandomTranslationZ1 ;
	private float RandomRotationX1 ;
	private float RandomRotationY1 ;
	private float RandomRotationZ1;
	private GameObject Glow1;
	private GameObject Glow2;

	void Start () {
		// Fresh random limits each run, so the bail flies a slightly different distance every
		// time.
		RandomTranslationX1 = Random.Range (-0.4f, -0.9f);
		RandomTranslationY1 = Random.Range (1.237f, 1.859f);
		RandomTranslationZ1 = Random.Range (-10.5f, -11.689f);
		// Find returns null for a missing child, and the .gameObject access then throws.
		Glow1 = gameObject.transform.Find ("Bail Glow Left 1").gameObject;
		Glow2 = gameObject.transform.Find ("Bail Glow Left 2").gameObject;

	}

	void FixedUpdate () {
		if (BowlerMiddleStumpAnimation.BowlerMiddleStumpHit == 1 || BowlerLeftStumpAnimation.BowlerLeftStumpHit == 1) {
			Glow1.SetActive (true);
			Glow2.SetActive (true);
			if (transform.position.x >= RandomTranslationX1 && transform.position.y <= RandomTranslationY1 && transform.position.z >= RandomTranslationZ1) {
				// With a 0.02 s step this moves 0.036 units on each axis and spins 12 degrees per
				// axis.
				transform.Translate (new Vector3 (-TranslateSpeed * Time.deltaTime, TranslateSpeed * Time.deltaTime, -TranslateSpeed * Time.deltaTime), Space.World);
				transform.Rotate (new Vector3 (RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime), Space.World);
			} else {
				UpwardTranslationCheck = 1;
			}
			if (UpwardTranslationCheck == 1) {
				if (transform.position.y >= 0.6f) {
					transform.Translate (new Vector3 (-TranslateSpeed * Time.deltaTime, -TranslateSpeed * Time.deltaTime, -TranslateSpeed * Time.deltaTime), Space.World);
					transform.Rotate (new Vector3 (RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime), Space.World);
				}
			}
		}
	}
}
