using UnityEngine;

/// <summary>
/// Plays its audio once when the object starts.
/// </summary>
public class PlayBatsmanStumpHitSoundThroughBowledCAnvas : MonoBehaviour {

	// Use this for initialization
	void Start () {
		AudioSource audio = GetComponent<AudioSource> ();
		audio.Play ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
