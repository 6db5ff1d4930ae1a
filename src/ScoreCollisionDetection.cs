using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Adds this zone's run value to the score when the ball enters, at most once per delivery. The
/// static gate is shared by every scoring zone and the roof, and it reopens every bowlTime.
/// </summary>
public class ScoreCollisionDetection : MonoBehaviour {

	public int run;
	public GameObject BallWallImpactEffect;
	public Transform BallWallImpactEffectPosition;
	public static int scoreColliderCheck = 1;

	void Awake(){
		// Static gate, reset on each load so the first delivery can score.
		scoreColliderCheck = 1;
	}

	void Start () {
		InvokeRepeating("TurnOnColliderCheck", Bowling.bowlDelay, Bowling.bowlTime);
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "Ball" && scoreColliderCheck == 1) {
			ScoreKeeper.Score = ScoreKeeper.Score + run;
			// Closes the gate for all zones, so the first one the ball reaches is the only one
			// that scores.
			scoreColliderCheck = 0;
			Instantiate (BallWallImpactEffect, BallWallImpactEffectPosition.position, Quaternion.identity);

		}
	}

	void TurnOnColliderCheck(){
		scoreColliderCheck = 1;
	}
}
