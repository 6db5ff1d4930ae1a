using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A roof hit spawns an effect only while the scoring gate is open. It always closes the gate, so
/// no zone can score that delivery.
/// </summary>
public class ScoreCollisionRoof : MonoBehaviour {

	private Vector3 Roofhitpos = new Vector3(0f,-6.1f,58.58f);
	public GameObject RoofHit;

	void OnCollisionEnter(Collision col){

		if (col.gameObject.tag == "Ball") {

			if (ScoreCollisionDetection.scoreColliderCheck == 1) {
				Instantiate (RoofHit, Roofhitpos, Quaternion.identity);
			}
			// Runs even when the gate is already 0, which is harmless since it stays 0.
			ScoreCollisionDetection.scoreColliderCheck = 0;
		} 
	}
}
