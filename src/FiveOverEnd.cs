using UnityEngine;
using UnityEngine.SceneManagement;

public class FiveOverEnd : MonoBehaviour {
	
	public GameObject canvas;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Only the exact value 31 triggers this. A reset to 0 is what clears it.
		if(Bowling.BallCounterFiveOvers == 31 ){
			
			canvas.SetActive(true);
			Time.timeScale = 0;
			
		}
		
	}
	
	public void Restart() {
        
       Time.timeScale=1;
       Bowling.BallCounterFiveOvers = 0;
      
      SceneManager.LoadScene("Scene1");
	   
	}
}
