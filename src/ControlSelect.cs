/*
 * Keeps the game paused while the control-choice, pause or five-over-end canvas is showing, and
 * sets full speed otherwise. Both choice buttons only hide the control canvas.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class ControlSelect : MonoBehaviour {
	
	public GameObject canvas;
	public GameObject pauseCanvas;
	public GameObject FiveOverEndCanvas;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// Checked every frame, so opening any of these canvases stops time without other code
		// setting it.
		if(canvas.activeInHierarchy || pauseCanvas.activeInHierarchy || FiveOverEndCanvas.activeInHierarchy){
			Time.timeScale = 0;
		}
		else{
			Time.timeScale  = 1;
		}
		
	
	}
	
	
	public void Xbox(){
	
		canvas.SetActive(false);
	}
	
	
	public void KeyBoard(){
	
		canvas.SetActive(false);

	}
}
