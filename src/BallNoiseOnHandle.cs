/*
 * Plays a knock at volume 0.7 when a ball touches this collider, sets BatHandleCollided to 1
 * (Awake resets it to 0) and stores the contact in BatBallCollision.BatBallCollisionposition, with
 * X taken relative to this object.
 */
using UnityEngine;

public class BallNoiseOnHandle : MonoBehaviour {

	public static int BatHandleCollided = 0;
	
	void Awake (){
		BatHandleCollided = 0;
	}
	
	void OnCollisionEnter(Collision col)
	{
			if(col.gameObject.tag == "Ball")
			{
				AudioSource ballnoise = GetComponent<AudioSource>();
				ballnoise.volume = 0.7f;
				ballnoise.Play();
				BatHandleCollided = 1;
				BatBallCollision.BatBallCollisionposition = new Vector3(this.gameObject.transform.position.x - col.transform.position.x,col.transform.position.y,col.transform.position.z);
			}
	}
}
