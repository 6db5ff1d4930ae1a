using UnityEngine;

public class BallWallImpactPositionIndicator : MonoBehaviour {
	
	public GameObject BallWallImpactPrefab;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnCollisionEnter(Collision col){
			if(col.gameObject.tag == "Ball")
			{
				// Spawns a marker at the point where the ball hits the wall, facing the world
				// axes.
				Instantiate(BallWallImpactPrefab,col.transform.position, Quaternion.identity);
			}
	}
}
