using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Returns from the leaderboard to the pause menu: it shows the menu items and the leaderboard
/// button, then hides the leaderboard and itself. This is the reverse of
/// PauseMenuLeaderBoardButton.
/// </summary>
public class PauseMenuBackButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {
	public GameObject[] PauseMenuObjects;
	public GameObject LeaderBoardButton;
	public GameObject LeaderBoard;
	public void OnPointerDown(PointerEventData eventData)
	{
		for (int i = 0; i < PauseMenuObjects.Length; i++) {
			PauseMenuObjects [i].SetActive(true);
		}
		LeaderBoard.SetActive (false);
		this.gameObject.SetActive (false);
		LeaderBoardButton.SetActive (true);

	}

	/// <summary>
	/// Empty, kept to satisfy IPointerUpHandler.
	/// </summary>
	public void OnPointerUp(PointerEventData eventData)
	{
		
	}
}
