// Stand-in for the Unity engine's UI event system (UnityEngine.EventSystems): the input-module
// members that VRInputModule overrides and calls. UI ray casts find nothing here (nothing is drawn).
using System.Collections.Generic;

namespace UnityEngine.EventSystems
{
	/// <summary>
	/// Imitates the UI event-system types that the VR input module overrides and calls; ray casts
	/// and pointer data here are empty, so any UI hit testing comes back blank.
	/// </summary>
	public struct RaycastResult
	{
		public GameObject gameObject;
	}

	public class BaseEventData
	{
		public BaseEventData(EventSystem eventSystem) { }
	}

	public class PointerEventData : BaseEventData
	{
		public enum InputButton { Left, Right, Middle }
		public enum FramePressState { Pressed, Released, PressedAndReleased, NotChanged }
		public PointerEventData(EventSystem eventSystem) : base(eventSystem) { }
		public int pointerId;
		public Vector2 position, delta, scrollDelta;
		public RaycastResult pointerCurrentRaycast;
		public InputButton button;
		public void Reset() { }
	}

	public class EventSystem : Behaviour
	{
		/// <summary>
		/// Leaves results untouched, unlike Unity, which fills the list from every active
		/// raycaster.
		/// </summary>
		public void RaycastAll(PointerEventData eventData, List<RaycastResult> results) { }
	}

	public class BaseInputModule : Behaviour
	{
		protected List<RaycastResult> m_RaycastResultCache = new List<RaycastResult>();
		protected EventSystem eventSystem { get { return GetComponent<EventSystem>(); } }
		protected static RaycastResult FindFirstRaycast(List<RaycastResult> candidates)
		{
			foreach (RaycastResult r in candidates) if (r.gameObject != null) return r;
			return new RaycastResult();
		}
	}

	public class PointerInputModule : BaseInputModule
	{
		public const int kMouseLeftId = -1, kMouseRightId = -2, kMouseMiddleId = -3;
		protected Dictionary<int, PointerEventData> m_PointerData = new Dictionary<int, PointerEventData>();

		protected class ButtonState
		{
			public PointerEventData.InputButton button;
			public PointerEventData.FramePressState state;
			public PointerEventData data;
		}

		protected class MouseState
		{
			readonly List<ButtonState> states = new List<ButtonState>();
			public void SetButtonState(PointerEventData.InputButton button, PointerEventData.FramePressState state, PointerEventData data)
			{
				ButtonState s = states.Find(b => b.button == button);
				if (s == null) { s = new ButtonState { button = button }; states.Add(s); }
				s.state = state; s.data = data;
			}
		}

		protected static PointerEventData.FramePressState StateForMouseButton(int buttonId)
		{
			bool down = Input.GetMouseButtonDown(buttonId), up = Input.GetMouseButtonUp(buttonId);
			if (down && up) return PointerEventData.FramePressState.PressedAndReleased;
			if (down) return PointerEventData.FramePressState.Pressed;
			if (up) return PointerEventData.FramePressState.Released;
			return PointerEventData.FramePressState.NotChanged;
		}

		/// <summary>
		/// Gives an empty state, unlike Unity, which fills left, right and middle button states
		/// from the mouse.
		/// </summary>
		protected virtual MouseState GetMousePointerEventData(int id = 0) { return new MouseState(); }
	}

	public class StandaloneInputModule : PointerInputModule { }
}
