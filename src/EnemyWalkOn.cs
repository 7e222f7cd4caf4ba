/*
 * Moves a placed enemy to its waypoint and then runs its attacks on the player. initialize sets
 * the start point, waypoint, sorting layer and facing and turns on isSeeking; FixedUpdate then
 * walks the enemy toward the waypoint's x and z. On arrival seeking stops, a target marker may
 * appear, the first attack starts now or after attackSpeed, the click collider turns on and a
 * lifebar is made through GameHud. Each attackPlayer call plays one attack and schedules the next,
 * so the loop ends the first time its checks fail. isSeeking, isTargetted and isRegenerative are
 * also read by the Enemy and drone code.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemyWalkOn : MonoBehaviour {

    /// <summary>
    /// When set, arrival places a target marker and rifle-stance hits in Enemy kill at once.
    /// </summary>
    public bool isTargetted;
    /// <summary>
    /// Slot code given by initialize and passed to createLifeBar on arrival.
    /// </summary>
    private string _position;
    public GameObject wp1;
    /// <summary>
    /// Waypoint x and z with the enemy's own y, so walking never changes its height.
    /// </summary>
    private Vector3 wp1_clean;
    public float moveSpeed;
    public bool isSeeking;
    /// <summary>
    /// Stationary enemies snap straight to the waypoint, keep their current animation and always
    /// wait for the delayed first attack.
    /// </summary>
    public bool isStationary;
    /// <summary>
    /// Regenerative enemies attack only while showing "idle", and on death Enemy asks the
    /// WaveManager to bring them back.
    /// </summary>
    public bool isRegenerative;
    public float regenTime;
    private bool canAttack;
    /// <summary>
    /// bc and hitbox come from the same GetComponent call, so both point to the first BoxCollider.
    /// </summary>
    private BoxCollider bc;
    private BoxCollider hitbox;
    private Player p;
    private int numHits;

    private GameManager gm;

    /// <summary>
    /// Hit counts for attacks 1..6, chosen by the rolled attack index.
    /// </summary>
    public int numHitsAttack1;
    public int numHitsAttack2;
    public int numHitsAttack3;
    public int numHitsAttack4;
    public int numHitsAttack5;
    public int numHitsAttack6;

    /// <summary>
    /// Whether attack n also plays the attached particle systems.
    /// </summary>
    public bool isParticle1;
    public bool isParticle2;
    public bool isParticle3;
    public bool isParticle4;
    public bool isParticle5;
    public bool isParticle6;
    public ParticleSystem particle;
    public ParticleSystem particle2;
    public ParticleSystem particle3;

    private int attackIndex;
    private float damage;
    private bool isCritHit;
    private float rand;

    public Enemy e;
    private AnimationController ac;

	// Use this for initialization
	void Start () {

        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        hitbox = GetComponent<BoxCollider>();

        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        bc = GetComponent<BoxCollider>();
        // Off while walking in so the enemy can't be clicked before it arrives; the arrival step
        // turns it back on.
        bc.enabled = false;
        e = GetComponent<Enemy>();

        ac = GetComponent<AnimationController>();
        // Walk animation for the approach; the arrival step switches to idle.
        ac.setAnimation(AnimationController.Animations.run);
    }
	
	// Update is called once per frame
	void FixedUpdate () {
		// Runs in FixedUpdate, where Time.deltaTime gives the fixed step, so approach speed
		// doesn't depend on frame rate.
		if(isSeeking)
        {
            seek();
        }
	}

    void seek()
    {
        wp1_clean = new Vector3(wp1.transform.position.x, transform.position.y, wp1.transform.position.z);

        if (isStationary)
        {
            transform.position = wp1_clean;
        }
        else
        {
            // Moves at most deltaTime * moveSpeed per step and never overshoots the waypoint.
            transform.position = Vector3.MoveTowards(transform.position, wp1_clean, Time.deltaTime * moveSpeed);
        }

        // Arrived once x is within 0.05 of the waypoint; a stationary enemy arrives on its first
        // step since it was just snapped there.
        if(transform.position.x >= wp1_clean.x - 0.05f & transform.position.x <= wp1_clean.x + 0.05f)
        {
            if(!isStationary)
            {
                ac.setAnimation(AnimationController.Animations.idle);
            }
            
            // Ends the approach and makes the enemy a valid drone target; EnemyStickToWaypoint
            // then pins it to wp1.
            isSeeking = false;

            if(isTargetted)
            {
                addTarget();
            }

            // Integer overload gives 0 or 1, so moving enemies attack at once or after attackSpeed
            // with equal odds.
            int rand = Random.Range(0, 2);
            if (isStationary)
            {
                rand = 1;
            }
            if (rand == 0)
            {
                instantAttack();
            }
            if (rand == 1)
            {
                StartCoroutine(delayedAttack(e.attackSpeed,true));
            }

            //Enable BoxCollider for clickable enemies
            bc.enabled = true;

            //Assign the lifebar
            assignLifebar();
        }
    }

    void addTarget()
    {
        GameObject target = Instantiate(Resources.Load("Prefabs/TargetOnSpot")) as GameObject;

        target.transform.position = transform.position + new Vector3(0, 1.5f, 0);
    }
    void assignLifebar()
    {
        // Switches on the enum's name; the bar text shows full health both ways, e.g. 120 gives
        // "120/120", 4.5 below the enemy.
        switch(e.enemyType.ToString())
        {
            case "normal":
                Vector3 lfPos = new Vector3(transform.position.x, transform.position.y - 4.5f, transform.position.z);
                GameHud.Instance.createLifeBar("LifebarOnSpot", e.health + "/" + e.health, 5f, lfPos, _position);
                break;

            case "miniboss":
                string _LifebarName = "LifebarMiniboss";
                // In raid missions minibosses and bosses both use the raid bar.
                if (gm.isRaid())
                {
                    _LifebarName = "LifebarBossRaid";
                }
                lfPos = new Vector3(transform.position.x, transform.position.y - 4.5f, transform.position.z);
                GameHud.Instance.createLifeBar(_LifebarName, e.health + "/" + e.health, 5f, lfPos, _position);
                break;

            case "boss":
                string _LifebarName2 = "LifebarBoss";
                if (gm.isRaid())
                {
                    _LifebarName2 = "LifebarBossRaid";
                }
                lfPos = new Vector3(transform.position.x, transform.position.y - 4.5f, transform.position.z);
                GameHud.Instance.createLifeBar(_LifebarName2, e.health + "/" + e.health, 5f, lfPos, _position);
                break;

        }
        
    }

    public void initialize(GameObject _pos, GameObject _wp1,bool facingLeft,string positionSetting,int sortingLayer, string prefabName)
    {
        // Fetched here too so that setLayer works even if initialize runs before Start.
        ac = GetComponent<AnimationController>();
        ac.setLayer(sortingLayer);
        _position = positionSetting;

        // The enemy takes the spawn point before the override below moves it, so it starts at the
        // unadjusted spot.
        transform.position = _pos.transform.position;

        wp1 = _wp1;

        // waypointOverride moves the given object itself, so these lines change the shared
        // waypoint and spawn objects, not just local values.
        wp1.transform.position = waypointOverride(prefabName, wp1);
        
        _pos.transform.position = waypointOverride(prefabName, _pos);

        if (facingLeft)
        {
            // Facing left is a 180 degree turn about the vertical axis.
            transform.Rotate(Vector3.up * 180);
        }

        isSeeking = true;
    }

    Vector3 waypointOverride(string prefabName, GameObject _trans)
    {
        // "Undertaker" pins the waypoint x to -7; "UndertakerArm" pins its y to 4.5; other names
        // return the position unchanged.
        if (prefabName == "Undertaker")
        {
            _trans.transform.position = new Vector3(-7, _trans.transform.position.y, _trans.transform.position.z);
        }
        if (prefabName == "UndertakerArm")
        {
            _trans.transform.position = new Vector3(_trans.transform.position.x, 4.5f, _trans.transform.position.z);
        }
        return _trans.transform.position;

    }


    /// <summary>
    /// Indexes outside 1..6 play nothing but still schedule the next attack.
    /// </summary>
    public void attackPlayer(int _attackIndex)
    {
        switch(_attackIndex)
        {
            case 1:
                ac.setAnimation(AnimationController.Animations.attack1);
                if(isParticle1)
                {
                    if (particle)
                        particle.Play();
                    if (particle2)
                        particle2.Play();
                    if (particle3)
                        particle3.Play();
                }
                    break;
            case 2:
                ac.setAnimation(AnimationController.Animations.attack2);
                if (isParticle2)
                {
                    if (particle)
                        particle.Play();
                    if (particle2)
                        particle2.Play();
                    if (particle3)
                        particle3.Play();
                }
                break;
            case 3:
                ac.setAnimation(AnimationController.Animations.attack3);
                if (isParticle3)
                {
                    if (particle)
                        particle.Play();
                    if (particle2)
                        particle2.Play();
                    if (particle3)
                        particle3.Play();
                }
                break;
            case 4:
                ac.setAnimation(AnimationController.Animations.attack4);
                if (isParticle4)
                {
                    if (particle)
                        particle.Play();
                    if (particle2)
                        particle2.Play();
                    if (particle3)
                        particle3.Play();
                }
                break;
            case 5:
                ac.setAnimation(AnimationController.Animations.attack5);
                if (isParticle5)
                {
                    if (particle)
                        particle.Play();
                    if (particle2)
                        particle2.Play();
                    if (particle3)
                        particle3.Play();
                }
                break;
            case 6:
                ac.setAnimation(AnimationController.Animations.attack6);
                if (isParticle6)
                {
                    if (particle)
                        particle.Play();
                    if (particle2)
                        particle2.Play();
                    if (particle3)
                        particle3.Play();
                }
                break;

        }

        // Only this call schedules another attack, so the loop continues only while each round's
        // checks pass.
        StartCoroutine(delayedAttack(e.attackSpeed,false));
    }

    void instantAttack()
    {
        // Picks 1..numAttacks, e.g. numAttacks 3 gives 1, 2 or 3.
        attackIndex = Random.Range(1, e.numAttacks + 1);
        switch (attackIndex)
        {
            case 1:
                numHits = numHitsAttack1;
                break;
            case 2:
                numHits = numHitsAttack2;
                break;
            case 3:
                numHits = numHitsAttack3;
                break;
            case 4:
                numHits = numHitsAttack4;
                break;
            case 5:
                numHits = numHitsAttack5;
                break;
            case 6:
                numHits = numHitsAttack6;
                break;
        }

        canAttack = true;
        // No attack while the player or this enemy is dying, and a regenerative enemy attacks only
        // from idle.
        if (p.isDying)
        {
            canAttack = false;
        }
        if (ac.isDying)
        {
            canAttack = false;
        }
        if(isRegenerative)
        {
            if(ac.skeletonAnimation.AnimationName != "idle")
            {
                canAttack = false;
            }
        }

        if (canAttack)
            attackPlayer(attackIndex);
    }
    /// <summary>
    /// The attack is rolled before the wait, but the checks use the state after it.
    /// </summary>
    IEnumerator delayedAttack(float delay, bool isFirst)
    {
        attackIndex = Random.Range(1, e.numAttacks+1);
        switch (attackIndex)
        {
            case 1:
                numHits = numHitsAttack1;
                break;
            case 2:
                numHits = numHitsAttack2;
                break;
            case 3:
                numHits = numHitsAttack3;
                break;
            case 4:
                numHits = numHitsAttack4;
                break;
            case 5:
                numHits = numHitsAttack5;
                break;
            case 6:
                numHits = numHitsAttack6;
                break;
        }
        yield return new WaitForSeconds(delay);

        canAttack = true;
        if (p.isDying)
        {
            canAttack = false;
        }
        if (ac.isDying)
        {
            canAttack = false;
        }
        if (isRegenerative)
        {
            if (ac.skeletonAnimation.AnimationName != "idle")
            {
                canAttack = false;
            }
        }

        if (canAttack)
            attackPlayer(attackIndex);

    }

    public void checkCriticalDamagePlayer()
    {
        damage = e.attack;
        isCritHit = false;
        // Integer roll 0..99, so a critical of 0 never crits.
        rand = Random.Range(0, 100);
        if (rand < e.critical)
        {
            isCritHit = true;
        }

        // Damage passes unchanged; only the flag tells the player a crit happened.
        p.damage(damage,isCritHit,1f);
    }

    /// <summary>
    /// Lets other code turn clicking on this enemy on or off.
    /// </summary>
    public void enableBoxCollider(bool _b)
    {
        bc.enabled = _b;
    }
}
