using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Mutes all audio by setting the global listener volume to 0.
/// </summary>
public class SoundOff : MonoBehaviour,IPointerDownHandler{

	public void OnPointerDown(PointerEventData eventData)
	{
		AudioListener.volume = 0;	
	}
}
