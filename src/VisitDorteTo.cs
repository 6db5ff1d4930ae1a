using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Opens a fixed web address in the default browser when pressed.
/// </summary>
public class VisitDorteTo : MonoBehaviour,IPointerDownHandler{
	
	public void OnPointerDown(PointerEventData eventData)
	{
		Application.OpenURL ("http://www.studio.example");
	}
}
