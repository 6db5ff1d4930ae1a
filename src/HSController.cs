using System.Collections;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The high-score client on a leaderboard. Each time the leaderboard is shown it posts the score
/// handed to it, if any, once, and then puts the best scores in its Text.
/// </summary>
public class HSController : MonoBehaviour {

	public static string playerName;
	public static string uniqueID;
	public static int score;

	public string addScoreURL;
	public string highscoreURL;

	void OnEnable(){
		StartCoroutine(PostAndGetScores());
	}

	IEnumerator PostAndGetScores(){
		Text scores = GetComponent<Text>();
		if(!string.IsNullOrEmpty(playerName)){
			WWWForm form = new WWWForm();
			form.AddField("name", playerName);
			form.AddField("email", uniqueID);
			form.AddField("score", score);
			playerName = string.Empty;
			uniqueID = string.Empty;
			score = 0;
			WWW hs_post = new WWW(addScoreURL, form);
			yield return hs_post;
		}
		
		WWW hs_get = new WWW(highscoreURL);
		yield return hs_get;
		if(hs_get.error != null){
			scores.text = "The leaderboard can't be reached.";
		}
		else{
			scores.text = hs_get.text;
		}
	}
}
