// Stand-in for the Unity engine's events (UnityEngine.Events).
namespace UnityEngine.Events
{
	public delegate void UnityAction<T0, T1>(T0 a, T1 b);
}
