// Stand-in for the Unity engine's UI (UnityEngine.UI): plain data components that keep what the
// game sets; nothing is drawn.
namespace UnityEngine.UI
{
	/// <summary>
	/// Plain components that only hold the values set on them; nothing is drawn, and Slider values
	/// are neither clamped nor announced.
	/// </summary>
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
		public Font font;
		public int fontSize = 14;
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1f;
	}

	public class Selectable : Behaviour
	{
		public bool interactable = true;
	}

	public class Button : Selectable
	{
		public Events.UnityEvent onClick = new Events.UnityEvent();
	}

	public class Slider : Selectable
	{
		public float value;
	}

	public class Scrollbar : Selectable
	{
		public enum Direction { LeftToRight, RightToLeft, BottomToTop, TopToBottom }
		public float value;
		public int numberOfSteps;
		public Direction direction;
	}

	public class ScrollRect : Behaviour { }

	public class InputField : Selectable
	{
		public string text = "";
	}
}

namespace UnityEngine
{
	public class Canvas : Behaviour { }

	public class CanvasGroup : Behaviour
	{
		public float alpha = 1f;
		public bool interactable = true;
		public bool blocksRaycasts = true;
	}
}
