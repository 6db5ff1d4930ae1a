/*
 * Holds a static flag that is true only while this UI element is pressed.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class LookBackButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler {

	public static bool LookBack = false;

	public void OnPointerDown(PointerEventData eventData)
	{
		LookBack = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		LookBack = false;
	}

}
