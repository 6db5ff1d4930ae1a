/*
 * While the pointer is held on this element, adds sign to BatControls.rotationZ each physics step;
 * BatControls clamps the total to plus or minus 70.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class BatfaceRotationPositive : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {

	
	public int sign;
	private bool BFRPositive;
	
	public void OnPointerDown(PointerEventData eventData){
		BFRPositive = true;
	}

	public void OnPointerUp(PointerEventData eventData){
		BFRPositive = false;
	}
	
	void FixedUpdate () {
		
		if(BFRPositive){
			BatControls.rotationZ += sign;
		}
	}
}
