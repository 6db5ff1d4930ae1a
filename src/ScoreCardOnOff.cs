/*
 * Shows and hides the score card mesh on two timers based on the delivery timing in Bowling.
 */
using UnityEngine;

public class ScoreCardOnOff : MonoBehaviour {

	// Use this for initialization
	void Start () {
		gameObject.GetComponent<MeshRenderer> ().enabled = false;
		// If bowlDelay is 5, the mesh turns on at 3.5 s and again every 2 s after that.
		InvokeRepeating("OnScoreCardatIntervals", Bowling.bowlDelay - 1.5f, 2.0f);
		// If bowlDelay is 5 and bowlTime is 4, the mesh turns off at 15 s and then every 12 s.
		InvokeRepeating("OffScoreCardatIntervals", Bowling.bowlDelay - 2.0f + Bowling.bowlTime * 3.0f, Bowling.bowlTime * 3.0f);
	}
	
	void OnScoreCardatIntervals()
	{
		gameObject.GetComponent<MeshRenderer> ().enabled = true;
	}

	void OffScoreCardatIntervals()
	{
		gameObject.GetComponent<MeshRenderer> ().enabled = false;
	}

}
