using UnityEngine;
using UnityEngine.UI;

public class EndScoreUpdate : MonoBehaviour {
	Text score;
	// Use this for initialization
	void Start () {
	
	 score=this.gameObject.GetComponent<Text>();
	}
	
	// Update is called once per frame
	void Update () {
	
	// Refreshed every frame so the text follows ScoreKeeper.Score.
	score.text=ScoreKeeper.Score.ToString();
	
	}
}
