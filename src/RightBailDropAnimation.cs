/*
 * Animates the right bail once the middle or right stump is hit, as shown by static flags in those
 * classes. It lights two glow children. It moves the bail up, right and back until the bail
 * crosses a random limit on x, y or z. Then it lowers the bail until its height falls below 0.6.
 */
using UnityEngine;

public class RightBailDropAnimation : MonoBehaviour {

	/// <summary>
	/// A latch set at the first step outside the limits, never reset afterwards.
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

	// Use this for initialization
	void Start () {
		// Unlike the left bail, the x limit is positive, and the rise ends once x goes above it.
		RandomTranslationX1 = Random.Range (0.56f, 0.8f);
		RandomTranslationY1 = Random.Range (1.237f, 1.859f);
		RandomTranslationZ1 = Random.Range (-10.5f, -11.5f);
		Glow1 = gameObject.transform.Find ("Bail Glow Right 1").gameObject;
		Glow2 = gameObject.transform.Find ("Bail Glow Right 2").gameObject;
	}

	void FixedUpdate () {
		if (MiddleStumpAnimation.MiddleStumpHit == 1 || RightStumpAnimation.RightStumpHit == 1) {
			Glow1.SetActive (true);
			Glow2.SetActive (true);
			if (transform.position.x <= RandomTranslationX1 && transform.position.y <= RandomTranslationY1 && transform.position.z >= RandomTranslationZ1) {
				// At a 0.02 s step this moves 0.036 units per axis and rotates 12 degrees per
				// axis.
				transform.Translate (new Vector3 (TranslateSpeed * Time.deltaTime, TranslateSpeed * Time.deltaTime, -TranslateSpeed * Time.deltaTime), Space.World);
				transform.Rotate (new Vector3 (RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime), Space.World);
			} else {
				UpwardTranslationCheck = 1;
			}
			if (UpwardTranslationCheck == 1) {
				if (transform.position.y >= 0.6f) {
					// Keeps moving right while falling, so the bail continues its arc.
					transform.Translate (new Vector3 (TranslateSpeed * Time.deltaTime, -TranslateSpeed * Time.deltaTime, -TranslateSpeed * Time.deltaTime), Space.World);
					transform.Rotate (new Vector3 (RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime, RotateSpeed * Time.deltaTime), Space.World);
				}
			}
		}
	}
}
