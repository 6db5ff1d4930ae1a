using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
/// While the button is held, shows a marker where the ball struck the bat. The marker is placed
/// once per press, using the bat face position and the stored collision point. Release hides it.
/// </summary>
public class LookAtBatFaceButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {

	public GameObject batBallCollisionPositionIndicator;
	public GameObject BatFaceCollider;
	public static bool LookAtBatFace = false;
	private int indicatorPlaced;

	public void OnPointerDown(PointerEventData eventData)
	{
		LookAtBatFace = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		LookAtBatFace = false;
	}

	void FixedUpdate () {
		if (LookAtBatFace == true) {
			// Keeps the marker fixed for the whole press. Each new press recomputes the position.
			if (indicatorPlaced == 0) {
				// For example, a bat face at x 1.0 and a stored x of 0.3 give a marker x of 0.7,
				// set 0.2 in front on z.
				batBallCollisionPositionIndicator.transform.position = new Vector3 (BatFaceCollider.transform.position.x - BatBallCollision.BatBallCollisionposition.x, BatBallCollision.BatBallCollisionposition.y, BatFaceCollider.transform.position.z - 0.2f);
				batBallCollisionPositionIndicator.SetActive (true);
				indicatorPlaced = 1;
			}
		} else {
			batBallCollisionPositionIndicator.SetActive (false);
			indicatorPlaced = 0;
		}
	}
}
