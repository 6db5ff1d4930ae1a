/*
 * Takes a name and an email from the end screen. If either is empty it shows a warning. Otherwise
 * it passes both, with the score, to the HSController statics, hides the end-screen items and this
 * button, and shows the leaderboard.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class GoFromEndCanvasToSubmitCanvas: MonoBehaviour, IPointerDownHandler {

public InputField Name;
public InputField Email;
public GameObject ISCORED;
public GameObject Runs;
public GameObject FinalScore;
public GameObject NameField;
public GameObject EmailField;
public GameObject LeaderBoard;

string UserName;
string UserEmail;

public GameObject Warning;
	void Awake(){
		// Cleared on load, so a fresh end screen starts with empty fields.
		UserName=string.Empty;
		UserEmail=string.Empty;
		Name.text=string.Empty;
		Email.text=string.Empty;

	}

    public void OnPointerDown(PointerEventData eventData){
	
	UserName=Name.text;
	UserEmail=Email.text;
	
	// Only fully empty text is refused; a field holding just spaces passes.
	if(UserName==string.Empty || UserEmail==string.Empty)
	{
	Warning.SetActive(true);
	}
	
	else{
	HSController.playerName=UserName;
	HSController.uniqueID=UserEmail;
	HSController.score=ScoreKeeper.Score;
	
	ISCORED.SetActive(false);
	Runs.SetActive(false);
	FinalScore.SetActive(false);
	NameField.SetActive(false);
	EmailField.SetActive(false);
	
	this.gameObject.SetActive(false);
	
	LeaderBoard.SetActive(true);
	Warning.SetActive(false);
	}
	
	
	
	
	}
}
