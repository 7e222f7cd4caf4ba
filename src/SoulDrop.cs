using UnityEngine;

/// <summary>
/// A collectible soul. Once it has touched something, it is pulled toward the reticle while the
/// reticle is within magnetPower of it on both x and y.
/// </summary>
public class SoulDrop : MonoBehaviour
{
    bool isSeek;
    Vector3 targetPos;
    public bool isActive;
    public int qty;
    ClickManager_Resources cmr;
    Vector3 mousePos;
    bool isUp = false;
    bool isLeft = false;
    bool isRight = false;
    public float magnetSpeed = 3;
    Rigidbody rb;
    Player p;

    // Use this for initialization
    void Start ()
    {
        rb = GetComponent<Rigidbody>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        cmr = GameObject.Find("Canvas").GetComponent<ClickManager_Resources>();
        // Turns off collisions between objects on the Default layer, across all of physics, not
        // just for this soul.
        Physics.IgnoreLayerCollision(0, 0, true);

    }
	
	// Update is called once per frame
	void Update ()
    {
        Vector3 screenPos = new Vector3(GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0);
        Ray ray = Camera.main.ScreenPointToRay(screenPos);
        RaycastHit hit;
        if (isActive && Physics.Raycast(ray, out hit))
        {
            if (hit.point.x >= transform.position.x - p.magnetPower && hit.point.x <= transform.position.x + p.magnetPower &&
            hit.point.y >= transform.position.y - p.magnetPower && hit.point.y <= transform.position.y + p.magnetPower)
            {
                movetoward(hit.point);
            }
            else
            {
                rb.isKinematic = false;
            }
        }
        else
        {
            // Physics takes over again when the soul is not active, the ray hits nothing or the
            // reticle is outside the magnet box. Inside it, movetoward keeps the body kinematic.
            rb.isKinematic = false;
        }
    }

    void movetoward(Vector3 targ)
    {
        rb.isKinematic = true;

        // The soul covers a fraction deltaTime * magnetSpeed of the remaining distance each frame,
        // so it slows as it gets closer. At 60 fps with a speed of 3, that is about 5%.
        transform.position = Vector3.Lerp(transform.position, targ, Time.deltaTime * magnetSpeed);
    }

    void OnCollisionEnter(Collision collisionInfo)
    {
        // Any collision, such as landing, makes the soul attractable.
        isActive = true;
    }

}
