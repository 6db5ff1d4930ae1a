/*
 * Resets the shared bat yaw to zero, squaring the bat face.
 */
using UnityEngine;

public class BatFaceDirection : MonoBehaviour {

	public GameObject canvas;
	
	public void Straight(){
		BatControls.rotationZ = 0;
	}
	}
