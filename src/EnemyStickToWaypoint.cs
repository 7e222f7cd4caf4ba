using UnityEngine;

/// <summary>
/// Holds the enemy on its waypoint once it has arrived.
/// </summary>
public class EnemyStickToWaypoint : MonoBehaviour {

    private EnemyWalkOn ewo;

	// Use this for initialization
	void Start () {
        ewo = GetComponent<EnemyWalkOn>();
	}
	
	// Update is called once per frame
	void Update () {
		if(!ewo.isSeeking)
        {
            transform.position = ewo.wp1.transform.position;
        }
	}
}
