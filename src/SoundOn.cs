using UnityEngine;
using UnityEngine.EventSystems;


/// <summary>
/// Restores all audio by setting the global listener volume to 1.
/// </summary>
public class SoundOn : MonoBehaviour,IPointerDownHandler{

	public void OnPointerDown(PointerEventData eventData)
	{
		AudioListener.volume = 1;

	}
}
