/*
 * Moves a projectile toward a fixed target each physics step and, once close, spawns laser
 * particles at its position and destroys itself.
 */
using UnityEngine;


public class Projectile : MonoBehaviour {
	public Vector3 targetPosition;

    public float moveSpeed = 0.000001f;

	void Start () {
	
	}

    void FixedUpdate () {
        lerpToTarget();

        destroyIfClose();
	}

    void lerpToTarget(){
        transform.position = Vector3.MoveTowards(transform.position, targetPosition, (Time.deltaTime * moveSpeed));

    }


    void destroyIfClose(){
        // Close means within 1 unit on both x and y, a square box ignoring z; with target (5, 5),
        // a position of (4.5, 5.9) counts.
        if (transform.position.x > targetPosition.x - 1 && transform.position.x < targetPosition.x + 1 &&
        transform.position.y > targetPosition.y - 1 && transform.position.y < targetPosition.y + 1

        ){

            GameObject particles = (GameObject)Instantiate(Resources.Load("Prefabs/LaserParticles"));
            particles.transform.position = transform.position;
            Destroy(this.gameObject);
        }
    }




}
