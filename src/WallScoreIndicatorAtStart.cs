/*
 * Empty component: its Start and Update do nothing.
 */
using UnityEngine;

public class WallScoreIndicatorAtStart : MonoBehaviour {

	void Start () {
		
	}

	void Update () {

	}
}
