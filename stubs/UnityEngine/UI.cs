// Stand-in of the Unity engine: UI text and fields, pointer events, scene loading and web requests.
using System;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}

	public class InputField : Component {
		public string text = "";
	}
}

namespace UnityEngine.EventSystems {
	public class PointerEventData { }

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp(PointerEventData eventData);
	}
}

namespace UnityEngine.SceneManagement {
	// Destroys the scene's objects and builds the named scene again through what the host registered
	// in Engine.scenes. Static fields stay as they are.
	public static class SceneManager {
		public static void LoadScene(string sceneName) { Engine.Load(sceneName); }
	}
}

namespace UnityEngine {
	public class WWWForm {
		internal readonly Dictionary<string, string> fields = new Dictionary<string, string>();
		public void AddField(string fieldName, string value) { fields[fieldName] = value; }
		public void AddField(string fieldName, int i) { fields[fieldName] = i.ToString(); }
	}

	// Does its request over HTTP when it is made; a coroutine that yields it goes on in the next frame.
	public class WWW {
		static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		public readonly string text = "";
		public readonly string error;

		public WWW(string url) : this(url, null) { }

		public WWW(string url, WWWForm form) {
			try {
				HttpResponseMessage response = form == null ? client.GetAsync(url).Result : client.PostAsync(url, new FormUrlEncodedContent(form.fields)).Result;
				text = response.Content.ReadAsStringAsync().Result;
				if (!response.IsSuccessStatusCode) error = (int)response.StatusCode + " " + response.ReasonPhrase;
			}
			catch (Exception e) {
				error = e.GetBaseException().Message;
			}
		}
	}
}
