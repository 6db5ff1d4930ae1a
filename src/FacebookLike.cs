/*
 * Opens a fixed web page in the browser when this element is pressed.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;

public class FacebookLike : MonoBehaviour, IPointerDownHandler {
	
	public void OnPointerDown(PointerEventData eventData){
	
		Application.OpenURL("http://www.facebook.com/examplepage/");
	
	
	}
}
