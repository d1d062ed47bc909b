// Stand-in for the Unity engine's UI and event system: only what the game's scripts use. Nothing is
// drawn; pointer events are delivered by the host, as the event system would deliver them.
using UnityEngine.EventSystems;

namespace UnityEngine.UI {

	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
		/// <summary>
		/// No sprites here: the size stays as it is.
		/// </summary>
		public void SetNativeSize() {
		}
	}

	/// <summary>
	/// Receives the drags its items pass on; with nothing drawn there is no content to scroll.
	/// </summary>
	public class ScrollRect : Behaviour {
		public void OnBeginDrag(PointerEventData eventData) {
		}

		public void OnDrag(PointerEventData eventData) {
		}

		public void OnEndDrag(PointerEventData eventData) {
		}
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
		public GameObject pointerDrag;
	}

	public interface IBeginDragHandler {
		void OnBeginDrag(PointerEventData eventData);
	}

	public interface IDragHandler {
		void OnDrag(PointerEventData eventData);
	}

	public interface IEndDragHandler {
		void OnEndDrag(PointerEventData eventData);
	}

	public interface IDropHandler {
		void OnDrop(PointerEventData eventData);
	}

	public interface IPointerDownHandler {
		void OnPointerDown(PointerEventData eventData);
	}
}
