using UnityEngine;

/// <summary>
/// The swing: the pad's right stick, or two keys, on an input axis of its own, between -1 and 1.
/// </summary>
public class BatSwing : MonoBehaviour {

	private const string SwingAxis = "Swing";

	public float Vertical(){
		return Input.GetAxis(SwingAxis);
	}
}
