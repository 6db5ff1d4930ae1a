using UnityEngine;

/// <summary>
/// The left stick of the Xbox pad or the arrow keys, through the input axes "Horizontal" and
/// "Vertical", each between -1 and 1.
/// </summary>
public class LeftJoystick : MonoBehaviour {

	public float Horizontal(){
		return Input.GetAxis("Horizontal");
	}

	public float Vertical(){
		return Input.GetAxis("Vertical");
	}
}
