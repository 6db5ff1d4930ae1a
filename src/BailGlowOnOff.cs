using UnityEngine;

public class BailGlowOnOff : MonoBehaviour {
	private float dt = 0.2f;
	// Use this for initialization
	void Start () {
		// Off at 0.2 s and on at 0, both every 0.4 s, so the glow blinks.
		InvokeRepeating("TurnOffGlow", dt, 2.0f * dt);
		InvokeRepeating("TurnOnGlow", 0.0f, 2.0f * dt);
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void TurnOnGlow(){
		gameObject.SetActive(true);
	}

	void TurnOffGlow(){
		gameObject.SetActive(false);
	}
}
