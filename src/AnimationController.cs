/*
 * Plays a character's Spine animations and reacts to events placed in them. Other code calls
 * setAnimation to switch clips; once death starts, isDying blocks attacks and idle. The skeleton's
 * OnHit event plays a weapon sound and asks EnemyWalkOn to check critical damage. Its OnComplete
 * event returns hit, run and attack clips to idle, while death freezes the skeleton, spawns
 * particles and destroys the object 0.25 seconds later. Start must run first, as it subscribes to
 * the events and finds the AudioManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Spine;
using Spine.Unity;

public class AnimationController : MonoBehaviour
{
    /// <summary>
    /// OnEvent compares the current clip against literal names, so these fields must keep matching
    /// those names if they are changed in the inspector.
    /// </summary>
    [SpineAnimation("", "skeletonAnimation")]
    string runName = "run";
    [SpineAnimation("", "skeletonAnimation")]
    string idleName = "idle";
    [SpineAnimation("", "skeletonAnimation")]
    string hitName = "hit";
    [SpineAnimation("", "skeletonAnimation")]
    string attack1Name = "attack1";
    [SpineAnimation("", "skeletonAnimation")]
    string attack2Name = "attack2";
    [SpineAnimation("", "skeletonAnimation")]
    string attack3Name = "attack3";
    [SpineAnimation("", "skeletonAnimation")]
    string attack4Name = "attack4";
    [SpineAnimation("", "skeletonAnimation")]
    string attack5Name = "attack5";
    [SpineAnimation("", "skeletonAnimation")]
    string attack6Name = "attack6";
    [SpineAnimation("", "skeletonAnimation")]
    string deathName = "death";

    public string nextAnimation;
    /// <summary>
    /// Gates hit reactions; delayedCoolDown sets it back to true.
    /// </summary>
    bool isCool = true;

	AudioManager am;
	int punchNum;
	int punchNum2;
	int punchNum3;

    public bool isDying;

    public Transform graphicsRoot;
    public SkeletonAnimation skeletonAnimation;
    EnemyWalkOn ewo;

    // Start is called before the first frame update
    void Start()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        ewo = GetComponent<EnemyWalkOn>();

        // Without this subscription no OnHit or OnComplete handling happens.
        skeletonAnimation.state.Event += OnEvent;
    }

    void OnEvent(Spine.AnimationState state, int trackIndex, Spine.Event e)
    {
        // Event names come from the animation data, so the match is exact and case-sensitive.
        if (e.Data.name == "OnHit")
        {
            soundEffect(ewo.e.weaponType);
            ewo.checkCriticalDamagePlayer();
        }
        if (e.Data.name == "OnComplete")
        {
            switch (skeletonAnimation.AnimationName)
            {
                case "hit":
                    // Restores looping so the idle that follows repeats; a dying character is left
                    // on its current clip.
                    skeletonAnimation.loop = true;
                    if (!isDying)
                    {
                        skeletonAnimation.AnimationName = "idle";
                    }
                    break;

                case "run":
                    skeletonAnimation.AnimationName = "idle";
                    break;

                case "death":
                    // Disabling the skeleton stops it from advancing; the object itself is removed
                    // 0.25 seconds later.
                    skeletonAnimation.enabled = false;
                    GameObject DeathParticle = Instantiate(Resources.Load("Prefabs/DeathParticles")) as GameObject;
                    DeathParticle.transform.position = this.transform.position;
                    StartCoroutine(delayedDestroy(0.25f));
                    break;

                case "attack1":
                    skeletonAnimation.AnimationName = "idle";
                    break;

                case "attack2":
                    skeletonAnimation.AnimationName = "idle";
                    break;

                case "attack3":
                    skeletonAnimation.AnimationName = "idle";
                    break;

                case "attack4":
                    skeletonAnimation.AnimationName = "idle";
                    break;

                case "attack5":
                    skeletonAnimation.AnimationName = "idle";
                    break;

                case "attack6":
                    skeletonAnimation.AnimationName = "idle";
                    break;
                default:
                    break;
            }
        }
    }

    public void setLayer(int i)
    {
        // GetComponentInChildren checks this object before its children, and only the first
        // MeshRenderer found gets the order.
        GetComponentInChildren<MeshRenderer>().sortingOrder = i;
    }

    public enum Animations
    {
        run,
        idle,
        hit,
        attack1,
        attack2,
        attack3,
        attack4,
		attack5,
		attack6,
        death
    }

    /// <summary>
    /// Run always plays, even while dying, and death starts only once; the other clips are refused
    /// once isDying is set.
    /// </summary>
    public void setAnimation(Animations a)
    {
        switch (a)
        {
            case Animations.run:
                skeletonAnimation.AnimationName = runName;
                break;
            case Animations.attack1:
                if (!isDying)
                {
                    skeletonAnimation.AnimationName = attack1Name;
                }
                break;
            case Animations.attack2:
                if (!isDying)
                {
                    skeletonAnimation.AnimationName = attack2Name;
                }
                break;
            case Animations.attack3:
                if (!isDying)
                {
                    skeletonAnimation.AnimationName = attack3Name;
                }
                break;
            case Animations.attack4:
                if (!isDying)
                {
                    skeletonAnimation.AnimationName = attack4Name;
                }
                break;
            case Animations.attack5:
                if  (!isDying)
                {
                    skeletonAnimation.AnimationName = attack5Name;
                }
                break;
            case Animations.attack6:
                if  (!isDying)
                {
                    skeletonAnimation.AnimationName = attack6Name;
                }
                break;
            case Animations.idle:
                if (!isDying)
                {
                    skeletonAnimation.AnimationName = idleName;
                }
                break;
            case Animations.hit:
                // A hit starts only from idle, so a second hit while the hit clip plays is
                // ignored. The & evaluates both sides, giving the same result as &&.
                if ((skeletonAnimation.AnimationName == idleName) & isCool)
                {
                    skeletonAnimation.AnimationName = hitName;

                    StartCoroutine(delayedCoolDown(0.35f));
                }
                break;
            case Animations.death:
                // Setting isDying here makes repeated death calls do nothing; the death sound
                // starts 0.2 seconds later through AudioManager's coroutine.
                if (!isDying)
                {
                    this.gameObject.name = "MarkedForDeath";
                    StartCoroutine(am.delayedPlaySound(0.2f, "Death"));
                    skeletonAnimation.AnimationName = deathName;
                    isDying = true;
                }
                break;
            default:
                break;

        }

    }

    /// <summary>
    /// Random.Range with ints excludes the upper bound, so the melee weapons pick clip 1, 2 or 3.
    /// Weapon types not listed play nothing.
    /// </summary>
    public void soundEffect(Enemy.WeaponType weaponType)
    {

        switch (weaponType)
        {
			case Enemy.WeaponType.fists:

				punchNum = Random.Range(1, 4);
				am.playSound("Punch" + punchNum);
				break;

			case Enemy.WeaponType.swords:

				punchNum = Random.Range(1, 4);
				am.playSound("Sword" + punchNum);
				break;

			case Enemy.WeaponType.greatswords:

                punchNum = Random.Range(1, 4);
                am.playSound("Sword" + punchNum);
				break;

			case Enemy.WeaponType.pistol:
				am.playSound("Gun");
				break;

			case Enemy.WeaponType.aliengun:
				am.playSound("AlienGun");
				break;

			case Enemy.WeaponType.shotgun:
				am.playSound("Shotgun");
				break;

			case Enemy.WeaponType.flame:
				am.playSound("FlameAttack");
				break;
        }
    }

    IEnumerator delayedIdle(float delay)
    {
        yield return new WaitForSeconds(delay);
        if (!isDying)
        {
            skeletonAnimation.AnimationName = idleName;
        }

        isCool = false;
    }

    IEnumerator delayedCoolDown(float delay)
    {
        yield return new WaitForSeconds(delay);

        isCool = true;
    }

    /// <summary>
    /// Destroys the whole GameObject after the delay, which ends this component too.
    /// </summary>
    IEnumerator delayedDestroy(float delay)
    {
        yield return new WaitForSeconds(delay);
        Destroy(this.gameObject);
    }

    void destroy()
    {
        Destroy(gameObject);
    }
}
