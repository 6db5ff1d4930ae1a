using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Switches the pause menu to the leaderboard: it hides each menu object and itself, then shows the
/// leaderboard and the back button. PauseMenuBackButton undoes this.
/// </summary>
public class PauseMenuLeaderBoardButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {
	public GameObject[] PauseMenuObjects;
	public GameObject goBackButton;
	public GameObject LeaderBoard;
	public void OnPointerDown(PointerEventData eventData)
	{
		for (int i = 0; i < PauseMenuObjects.Length; i++) {
			// Throws if any array slot is left unassigned.
			PauseMenuObjects [i].SetActive(false);
		}
		goBackButton.SetActive (true);
		LeaderBoard.SetActive (true);
		this.gameObject.SetActive (false);
	}

	public void OnPointerUp(PointerEventData eventData)
	{

	}
}
