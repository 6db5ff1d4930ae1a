using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// A static flag that is true only while this button is held. Other scripts poll it.
/// </summary>
public class StraightButton : MonoBehaviour,IPointerDownHandler,IPointerUpHandler{

    public static bool StraightButtonPressed = false;

	public void OnPointerDown(PointerEventData eventData)
	{
        StraightButtonPressed = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
        StraightButtonPressed = false;
	}
}
