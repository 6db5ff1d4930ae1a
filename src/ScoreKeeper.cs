using UnityEngine;

/// <summary>
/// Keeps the static score and draws it counting up one step at a time. It also advances an overs
/// display on the delivery timer from Bowling.
/// </summary>
public class ScoreKeeper : MonoBehaviour {

	public static int Score;
	public GameObject ScoreText;
	public GameObject OversText;
	private int UpdateScore;
	private int currentOver;
	private int currentBall;
	private string fiveOversMax = "/5";
	private string dotOver=".";
	private string overString="0.0/5.0";

	void Awake(){
		// Plays the intro movie through Unity's handheld full-screen movie call before the score
		// is reset.
		Handheld.PlayFullScreenMovie("justbat.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
		Score = 0;
	}

	void Start () {
		Score = 0;
		InvokeRepeating("UpdateOvers", Bowling.bowlDelay+Bowling.bowlTime-3.0f, Bowling.bowlTime);

	}

	void FixedUpdate(){
		// The displayed score rises by 1 each physics step until it matches Score. A 4-run hit
		// ticks up over four steps.
		if (UpdateScore<Score)
		{
			UpdateScore += 1;
			ScoreText.GetComponent<TextMesh> ().text = UpdateScore.ToString ();
		}
	}
		
	/// <summary>
	/// Counts balls and rolls over at six. Ball 5 of over 0 becomes "1.0/5".
	/// </summary>
	void UpdateOvers(){
		currentBall += 1;
		if(currentBall == 6){
			currentBall = 0;
			currentOver += 1;
		}
		overString = currentOver.ToString () + dotOver + currentBall.ToString () + fiveOversMax;
			
		OversText.GetComponent<TextMesh>().text = overString;
		// Puts the text back at a fixed spot after every update.
		OversText.transform.position = new Vector3 (0.0f, 38.9f, 59.13f);
	}
}
