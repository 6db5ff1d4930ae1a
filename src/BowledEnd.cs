/*
 * Ends the innings when any stump reports a hit. It shows the out canvas, stops the bowling
 * machine through stopBowling, moves the camera to a fixed view and slows time to a tenth.
 * RestartOut undoes these steps and reloads the scene.
 */
using UnityEngine;

using UnityEngine.UI;

using UnityEngine.SceneManagement;

public class BowledEnd : MonoBehaviour {
   
    public GameObject OutCanvas; 
	public GameObject Camera;
    public static int stopBowling = 0;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
         if(MiddleStumpAnimation.MiddleStumpHit == 1 || LeftStumpAnimation.LeftStumpHit == 1 || RightStumpAnimation.RightStumpHit == 1){
             // Only a dismissal within the first 30 balls counts here; at 31 balls FiveOverEnd
             // shows its own screen.
             if(Bowling.BallCounterFiveOvers <= 30){
                OutCanvas.SetActive(true);
                stopBowling = 1;
				//Freeze the screen on the action on BOWLED. Camera translated to these values
				Camera.transform.localPosition = new Vector3(0f,1.408f,6.067f);
				Camera.transform.localEulerAngles = new Vector3(10.1f,180,0);
                Time.timeScale=0.1f;
             }
         }
	
	}
   
    public void RestartOut(){
        MiddleStumpAnimation.MiddleStumpHit = 0;
        LeftStumpAnimation.LeftStumpHit = 0;
        RightStumpAnimation.RightStumpHit = 0;
        // Static fields outlive the scene load, so the stump flags, stopBowling and the counter
        // must be cleared before reloading.
        Time.timeScale=1;
        stopBowling = 0;
        Bowling.BallCounterFiveOvers = 0;
		
		Camera.transform.localPosition = new Vector3(0f,0.056f,0f);
		Camera.transform.localEulerAngles = new Vector3(356.61f,0,0);
		
        SceneManager.LoadScene("Scene1");
	
	}
	
}
