using UnityEngine;

public class FollowBall2 : MonoBehaviour {
	
	public Vector3 InitialPosition;
	void Awake(){
	
		transform.LookAt(defaultCameraTrack);
	
	}

	GameObject Ball;
	public Transform defaultCameraTrack;
	void FixedUpdate() 
	{
	// Follows the ball while either button is held, else looks at its default track.
	if (StraightButton.StraightButtonPressed || LookBackButton.LookBack){
		
		Ball =  GameObject.FindWithTag("Ball");
		
		// Between deliveries no ball may exist.
		if (Ball==null){
		
		
			return;
			
		}
		else	
		transform.LookAt(Ball.transform);
		}
	else if (!StraightButton.StraightButtonPressed && !LookBackButton.LookBack){
		transform.LookAt(defaultCameraTrack);
	}
	}
}
