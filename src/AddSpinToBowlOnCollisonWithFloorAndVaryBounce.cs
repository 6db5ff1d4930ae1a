using UnityEngine;

/// <summary>
/// On the ball: when it meets the floor, spin pushes it sideways by RandomSpinX, which Bowling.Bowl
/// sets for the spun balls, and a random push upward varies the bounce.
/// </summary>
public class AddSpinToBowlOnCollisonWithFloorAndVaryBounce : MonoBehaviour {

	public static float RandomSpinX;

	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Floor")
		{
			Rigidbody ball = GetComponent<Rigidbody>();
			ball.AddForce(new Vector3(RandomSpinX, Random.Range(0f,10f), 0));
			// Back to no spin, so that the flat balls of the next cycle don't turn.
			RandomSpinX = 0;
		}
	}
}
