/*
 * Runs the pause menu. Escape or Pause toggles the menu canvas and time scale. From the menu the
 * player can restart the scene, quit, open pages, switch music and sound, and swap the menu items
 * for the leaderboard or the controls list and back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class PauseMenu : MonoBehaviour {
	
	public Transform canvas;
	
	public GameObject[] PauseMenuObjects;
	
	public GameObject goBackButton;
	
	public GameObject LeaderBoard;
	
	public GameObject LeaderBoardButton;
	
	public GameObject GoBackButton;
	
	public GameObject ControlsList;

	public GameObject GoBackFromControlsListButton;
	
	public GameObject GamePlay;
	
	private int musicControl;
	
	// Update is called once per frame
	void Update () {
	
		if(Input.GetKeyDown(KeyCode.Escape)){
		
				Pause();
		
		}
	
	
	}
	
	public void Pause(){
	
		if (!canvas.gameObject.activeInHierarchy){
		
				canvas.gameObject.SetActive(true);
				Time.timeScale=0;
		}	
		
			else{
			
				canvas.gameObject.SetActive(false);
				// Closing also hides the controls list, so the next pause starts at the main menu.
				ControlsList.SetActive(false);
				GoBackFromControlsListButton.SetActive(false);
				Time.timeScale=1;
		
			}
		
	}
	
	public void Restart(){
			
		Time.timeScale=1;
		MiddleStumpAnimation.MiddleStumpHit = 0;
        LeftStumpAnimation.LeftStumpHit = 0;
        RightStumpAnimation.RightStumpHit = 0;
		
		
		
		 BowledEnd.stopBowling = 0;
        Bowling.BallCounterFiveOvers = 0;
	    
	    MiddleStumpAnimation.MiddleStumpHit=0;
        LeftStumpAnimation.LeftStumpHit=0;
        RightStumpAnimation.RightStumpHit=0;
		
		// Statics survive the scene load, so stump flags, stopBowling and the five-over count are
		// cleared first.
		SceneManager.LoadScene("Scene1");
	}
	
	public void Quit(){
	
		Application.Quit();
	
	}
	
	public void DorteTo(){
		
		Application.OpenURL("http://www.vrstudio.example");
	}
	
	public void FacebookLike(){
	
		Application.OpenURL("http://www.facebook.com/examplepage/");
	}
	
	//All this is being done to increase in game volume on turning off music.
	public void SoundOn(){
	
			AudioListener.volume = 1;
			AudioSource gameplaytheme = GamePlay.GetComponent<AudioSource>();
			gameplaytheme.volume = 0.2f;
	}
	
	public void SoundOff(){
	
		// Cycles between two states: the first call silences only the music, the next silences all
		// sound, and the call after that returns to silencing only the music. SoundOn does not
		// reset musicControl, so a later call continues from the last state.
		if(musicControl == 0){
			musicControl = 1;
			AudioSource SoundControl = GamePlay.GetComponent<AudioSource>();
			SoundControl.volume = 0;
			AudioListener.volume = 1f;
		}
		else if(musicControl == 1){
			musicControl = 0;
			AudioListener.volume = 0;
		}
	}
	
	
	public void ShowLeaderBoard(){
	
		// Hides every listed menu item, and goBacktoPauseMenu shows them all again with the
		// leaderboard and back button swapped.
		for(int i=0; i< PauseMenuObjects.Length;i++){
		
			PauseMenuObjects[i].SetActive(false);
		}
		
		goBackButton.SetActive(true);			
		LeaderBoard.SetActive(true);
		LeaderBoardButton.SetActive(false);
	}
	
	public void goBacktoPauseMenu(){
		
		for(int i=0; i< PauseMenuObjects.Length;i++){
		
			PauseMenuObjects[i].SetActive(true);
		}
		
			LeaderBoard.SetActive(false);
			goBackButton.SetActive(false);
			LeaderBoardButton.SetActive(true);
	}
	
	public void OpenControlsList(){
	
			ControlsList.SetActive(true);
			GoBackFromControlsListButton.SetActive(true);
	}
	
	public void CloseControlsList(){
	
			ControlsList.SetActive(false);
			GoBackFromControlsListButton.SetActive(false);
	}
}
