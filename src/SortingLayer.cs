/*
 * Puts the assigned particle system's renderer on the Front sorting layer at the order set in the
 * inspector.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour
{
    public int sortingOrder;
    public ParticleSystem ps;

	// Use this for initialization
	void Start ()
    {
        ps.GetComponent<Renderer>().sortingLayerName = "Front";
        ps.GetComponent<Renderer>().sortingOrder = sortingOrder;
    }
}
