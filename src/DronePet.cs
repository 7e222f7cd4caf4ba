/*
 * Runs a companion drone that hovers near the player and shoots at randomly picked enemies. Start
 * finds the Player, AudioManager and GameManager by tag, registers the drone with the player and
 * places it at a root point over the player. If the player's droneAttack is above zero, two
 * self-repeating coroutines start: nextMovement picks a new hover point every 5 seconds, which
 * Update eases toward, and delayedAttack calls attackEnemy every droneAttackSpeed. Each attack
 * re-picks a target when needed, turns toward it, plays the attack animation, fires a projectile,
 * and applies damage 0.2 later through the target's Enemy component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Spine;

public class DronePet : MonoBehaviour
{
    public enum Animations
    {
        idle, attack1, death
    }

    /// <summary>
    /// 1 while the drone faces its starting way (enemies to the right), 0 after it has turned;
    /// setFacing flips it together with each 180 degree turn.
    /// </summary>
    private int facing = 1;
    public float moveSpeed = 0.5f;
    public float maxRangeOfMotionX = 3f;
    public float maxRangeOfMotionY = 0.5f;

    /// <summary>
    /// ewo, e and ac are all taken from chosenEnemy in the same chooseEnemy pick, so they always
    /// describe the current target.
    /// </summary>
    private EnemyWalkOn ewo;
    public GameObject chosenEnemy;
    private Vector3 textPos;
    private Enemy e;
    private AnimationController ac;
    private float damage;
    private bool isCritHit;
    private float rand;
    private float offsetX;
    private float offsetY;
    private float offsetZ;

    private Player p;
    private Vector3 rootPosition;
    /// <summary>
    /// Rebuilt from scratch on each refresh; it only holds enemies not named "MarkedForDeath".
    /// </summary>
    private List<GameObject> currentEnemies = new List<GameObject>();
    /// <summary>
    /// Point the drone eases toward each frame; set by setRootPosition and then by nextMovement.
    /// </summary>
    private Vector3 targetPosition;
    private Vector3 originalPosition;

    public Transform graphicsRoot;
    public SkeletonAnimation skeletonAnimation;
    [SpineAnimation("", "skeletonAnimation")]
    private string idleName = "idle";
    [SpineAnimation("", "skeletonAnimation")]
    private string attackName = "attack1";
    [SpineAnimation("", "skeletonAnimation")]
    private string deathName = "death";
    private AudioManager am;
    private GameManager gm;

    public Transform projectileStartPosition;

    // Use this for initialization
    void Start()
    {

        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();

        // Lets the attack animation's keyed "OnComplete" event return the drone to idle.
        skeletonAnimation.state.Event += OnEvent;

        p.registerDrone(this.gameObject);
        // Must run after the lookups above, since it reads both the player's position and the
        // GameManager's mission.
        setRootPosition();

        // With no drone attack neither loop starts, so the drone stays at its root point and never
        // shoots.
        if (p.droneAttack > 0)
            StartCoroutine(nextMovement(5f));

        if (p.droneAttack > 0)
            StartCoroutine(delayedAttack(p.droneAttackSpeed));
    }

    // Update is called once per frame
    void Update()
    {
        lerpToTarget();
    }

    /// <summary>
    /// True only when a target is chosen, its object still exists (Unity treats a destroyed object
    /// as false here), it has reached its waypoint and it isn't playing its death.
    /// </summary>
    public bool targetReady()
    {
        if (chosenEnemy)
        {
            if (ewo.isSeeking)
            {
                return false;
            }

            if (ac.isDying)
            {
                return false;
            }
        }
        else
            return false;

        return true;
    }

    private void lerpToTarget()
    {
        // Moves a fixed share of the remaining distance each frame, so it slows as it nears the
        // target; at moveSpeed 0.5 and 60 frames a second that is about 0.8% per frame.
        transform.position = Vector3.Lerp(transform.position, targetPosition, Time.deltaTime * moveSpeed);
    }

    private void setFacing()
    {
        if (targetReady())
        {
            // If both x values are equal, neither branch runs and the facing stays as it is.
            if (chosenEnemy.transform.position.x > transform.position.x && facing == 0)
            {
                facing = 1;
                transform.Rotate(Vector3.up * 180);
            }

            if (chosenEnemy.transform.position.x < transform.position.x && facing == 1)
            {
                facing = 0;
                transform.Rotate(Vector3.up * 180);
            }
        }
    }

    private void chooseEnemy()
    {
        bool needsRefresh = false;


        // A target that is ready is never dying, so a refresh happens exactly when targetReady is
        // false; a ready target is kept from one attack to the next.
        if (targetReady())
        {
            if (ac.isDying)
            {
                needsRefresh = true;
            }
        }
        else
        {
            needsRefresh = true;
        }

        if (needsRefresh)
        {
            GameObject[] enemies = GameObject.FindGameObjectsWithTag("Enemy");
            currentEnemies.Clear();
            foreach (GameObject g in enemies)
            {
                if (g.name != "MarkedForDeath")
                {
                    currentEnemies.Add(g);
                }
            }


            if (currentEnemies.Count > 0)
            {
                // Integer overload, so the index runs 0..Count-1. The pick may still be walking
                // in, in which case attacks skip it until it arrives.
                int index = UnityEngine.Random.Range(0, currentEnemies.Count);

                chosenEnemy = currentEnemies[index];
                e = chosenEnemy.GetComponent<Enemy>();
                ewo = chosenEnemy.GetComponent<EnemyWalkOn>();
                ac = chosenEnemy.GetComponent<AnimationController>();
            }
        }

    }

    private void damageEnemy()
    {
        // Example: attack 10 against defense 4 gives 6; a crit doubles that to 12. Against defense
        // 12 the result is -2, raised to 1.
        damage = p.droneAttack - e.defense;
        if (damage <= 0)
            damage = 1;

        isCritHit = false;
        // Integer Range(0, 100) gives 0..99, so a crit chance of 10 hits on 10 values out of 100.
        rand = UnityEngine.Random.Range(0, 100);
        if (rand < p.droneCritical)
        {
            damage = (damage * 2);
            isCritHit = true;
        }

        // Chooses the reaction animation from health before the hit: health 5 and damage 6 play
        // death, health 7 plays hit.
        if (e.health - damage > 0)
        {
            e.clicked(damage);
            ac.setAnimation(AnimationController.Animations.hit);
        }
        else
        {
            e.clicked(damage);
            ac.setAnimation(AnimationController.Animations.death);
        }

        textPos = chosenEnemy.transform.position;
        // The shown number is truncated to an int, so 2.5 damage shows as 2.
        GameHud.Instance.TextOnSpot("TextOnSpot_Drone", "-", (int)damage, 5f, textPos, isCritHit, "drone");
    }

    /// <summary>
    /// Inside this method e is the Spine event parameter, which hides the Enemy field of the same
    /// name.
    /// </summary>
    private void OnEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        if (e.Data.name == "OnHit")
        {

        }
        if (e.Data.name == "OnComplete")
        {
            switch (skeletonAnimation.AnimationName)
            {
                case "attack1":
                    setAnimation(Animations.idle);
                    break;
                case "run":
                    break;
                case "death":
                    break;
            }
        }
    }

    public void setLayer(int i)
    {
        GetComponentInChildren<MeshRenderer>().sortingOrder = i;
    }

    public void setAnimation(Animations a)
    {
        switch (a)
        {
            case Animations.idle:
                skeletonAnimation.AnimationName = idleName;
                break;
            case Animations.attack1:
                skeletonAnimation.AnimationName = attackName;
                break;
            case Animations.death:
                skeletonAnimation.AnimationName = deathName;
                break;
        }
    }

    IEnumerator nextMovement(float delay)
    {
        yield return new WaitForSeconds(delay);

        // Float Range includes both ends: with root x 1 and range 3, x falls in -2..4; y stays
        // within 0.5 of the root.
        float targetX = Random.Range(rootPosition.x - maxRangeOfMotionX, rootPosition.x + maxRangeOfMotionX);
        float targetY = Random.Range(rootPosition.y - maxRangeOfMotionY,rootPosition.y + maxRangeOfMotionY);

        // Root already includes offsetY; z follows the player's current depth.
        targetPosition = new Vector3(targetX, targetY, p.transform.position.z);

        // Each run starts the next one, so the drone wanders every 5 seconds for as long as it
        // exists.
        StartCoroutine(nextMovement(5f));
    }

    public void attackEnemy()
    {
        // Runs first so the three checks below see the newest target; any of them can fail on its
        // own if no enemy is ready.
        chooseEnemy();
        if (targetReady())
        {
            setFacing();
        }

        if (targetReady())
        {
            setAnimation(Animations.attack1);
        }


        if (targetReady())
        {
            createProjectile();
        }

        // Scheduled even when nothing was fired; delayedDamage re-checks after 0.2 and hits
        // whatever target is chosen at that moment.
        StartCoroutine(delayedDamage(0.2f));

        // Keeps the attack loop going at the player's drone attack interval.
        StartCoroutine(delayedAttack(p.droneAttackSpeed));
    }

    private void createProjectile()
    {
        am.playSound("AlienGun");
        GameObject pro = (GameObject)Instantiate(Resources.Load("Prefabs/Enemies/Projectile"));

        pro.transform.position = projectileStartPosition.position;

        // With no ready target the projectile heads for the world origin.
        Vector3 _target = new Vector3(0,0,0);
        if (targetReady())
        {
            _target = new Vector3(chosenEnemy.transform.position.x, chosenEnemy.transform.position.y + 2f, chosenEnemy.transform.position.z);
        }
        pro.GetComponent<Projectile>().targetPosition = _target;
    }
    IEnumerator delayedAttack(float delay)
    {
        yield return new WaitForSeconds(delay);

        attackEnemy();
    }

    IEnumerator delayedDamage(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (targetReady())
        {
            damageEnemy();
        }
    }

    void destroy()
    {
        GameObject.Destroy(this.gameObject);
    }

    void setRootPosition()
    {
        // The root sits 2 above the player, or 1.5 below in the "GrandChase" mission; offsetX and
        // offsetZ are added as they stand.
        offsetY = 2f;
        if (gm.currentMission == "GrandChase")
        {
            offsetY = -1.5f;
        }
        rootPosition = new Vector3(p.transform.position.x + offsetX,  p.transform.position.y + offsetY, p.transform.position.z + offsetZ);
        transform.position = rootPosition;
        // Starting the target at the root keeps the drone still until the first nextMovement pick.
        targetPosition = rootPosition;
    }
}
