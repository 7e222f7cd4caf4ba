/*
 * Unity component that only stores a player id, defaulting to -1.
 */
using UnityEngine;

public class GamePad : MonoBehaviour
{
	public int playerId = -1;
}
