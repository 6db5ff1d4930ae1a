/*
 * A bowled ball removes itself 0.1 s before the next delivery. Each floor hit plays a thud and
 * then lowers the volume by 0.05, so later bounces sound quieter.
 */
using UnityEngine;

public class DestroyBallAndPlayBounceSound : MonoBehaviour {

    public float DestroyTime = 4f;
	
	// Use this for initialization
	void Start () {
	
	Destroy(this.gameObject,(Bowling.bowlTime - 0.1f));
	InvokeRepeating("ChangeBallAlive",(Bowling.bowlTime - 0.1f),Bowling.bowlTime);
	
	}


    void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.tag == "Floor")
		{
		AudioSource thudBounce = GetComponent<AudioSource>();
		thudBounce.Play();
		thudBounce.volume = thudBounce.volume-0.05f;
		}
	}
}
