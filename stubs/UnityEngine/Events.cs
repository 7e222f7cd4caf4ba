// Stand-in for the Unity engine's events (UnityEngine.Events).
using System.Collections.Generic;

namespace UnityEngine.Events
{
	public delegate void UnityAction();
	public delegate void UnityAction<T0, T1>(T0 a, T1 b);

	/// <summary>A button's click event: Invoke calls the listeners in the order they were added.</summary>
	public class UnityEvent
	{
		readonly List<UnityAction> calls = new List<UnityAction>();
		public void AddListener(UnityAction call) { calls.Add(call); }
		public void Invoke() { foreach (UnityAction call in calls.ToArray()) call(); }
		/// <summary>True when a listener is the method of that name on target (the host presses it through this event's button).</summary>
		public bool Calls(object target, string method) { return calls.Exists(c => c.Target == target && c.Method.Name == method); }
	}
}
