/*
 * Holds one enemy's stats and handles hits on it and its death. clicked applies damage only while
 * the lifebar named from the enemy's slot exists; damage lowers health, truncates it to a whole
 * number and, on the first drop to zero or below, runs enemyDeath and then enemyDrops. enemyDeath
 * grants xp, may heal the player through a first-aid roll, bumps achievement counters, records the
 * kill, and tells the WaveManager to count the enemy as gone or to regenerate it. enemyDrops first
 * adds the player's looter bonus to souls, then spawns soul pickups and rolls each listed item
 * drop.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

/// <summary>
/// One possible item drop; dropPerc is a percent compared against a 1..100 roll in enemyDrops.
/// </summary>
[System.Serializable]
public class EnemyDrops
{
    public int ID;
    public float dropPerc;
}

[System.Serializable]
public class EnemyIndex
{
    public int ID;
    public string name;
}

public class Enemy : MonoBehaviour
{
    public enum WeaponType
    {
        fists, swords, pistol, shotgun, greatswords, aliengun, flame, test
    }

    public enum EnemyType
    {
        normal, miniboss, boss
    }

    public List<EnemyDrops> drops = new List<EnemyDrops>();


    private AudioManager am;
    /// <summary>
    /// Set once in enemyDeath, so further hits on a dead enemy can't grant rewards or drops twice.
    /// </summary>
    private bool isDying;
    private GameObject lifebar;
    private Player p;
    private int _healAmount;
    private WaveManager wm;
    private Animator a;
    private EnemyWalkOn ewo;

    public int ID;

    public string title;
    public int level;
    public float xp;
    public float attack;
    public float attackSpeed;
    public float critical;
    public float defense;
    public float health;
    public float dropPercentage;
    public float souls;
    public WeaponType weaponType;
    public EnemyType enemyType;
    /// <summary>
    /// Slot code taken from the object's name in Start; for any other name it stays null and the
    /// lifebar lookup becomes just "lifebar".
    /// </summary>
    private string position;
    public int numAttacks;

    private float dropDelay, tempFloat1, tempFloat2;
    GameObject soul;
    GameObject itemDropCanvas;
    GameManager gm;
    Rigidbody rb;
    string soulsText, tempText1, tempText2, tempText3;
    int dropIndex, soulCount, soulQuantity, tempInt;

    // Use this for initialization
    void Start()
    {
        am = GameObject.Find("AudioManager").GetComponent<AudioManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        wm = GameObject.Find("WaveManager").GetComponent<WaveManager>();
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        ewo = GetComponent<EnemyWalkOn>();
        // Only the six names below map to a slot; the code is used to find this enemy's lifebar.
        switch (this.name)
        {
            case "enemyC1": position = "C1"; break;
            case "enemyC2": position = "C2"; break;
            case "enemyL1": position = "L1"; break;
            case "enemyL2": position = "L2"; break;
            case "enemyR1": position = "R1"; break;
            case "enemyR2": position = "R2"; break;
        }
    }

    public void clicked(float damage)
    {
        if (checkForEnemyExist())
        {
            damageEnemy(damage);
        }
    }

    private bool checkForEnemyExist()
    {
        // Also stores the lifebar that damageEnemy animates, so this check must run before
        // damageEnemy.
        lifebar = GameObject.Find("lifebar" + position);
        if (lifebar)
            return true;

        return false;
    }

    private void damageEnemy(float damage)
    {

        Debug.Log("DamageEnemy");
        //Check For Rifle Kill
        if (p.defaultStance == "rifle")
            checkForRifleKill();

        // Only normal enemies get the lifebar's "isEnter" trigger on each hit.
        if (enemyType == EnemyType.normal)
            lifebar.GetComponent<Animator>().SetTrigger("isEnter");

        health = health - damage;
        // Truncates toward zero: 10 - 2.5 gives 7.5, stored as 7; 1 - 1.5 gives -0.5, stored as 0,
        // which still counts as a kill.
        health = (int)health;

        if (health <= 0 && !isDying)
        {
            enemyDeath();
            enemyDrops();
        }
    }

    private void checkForRifleKill()
    {
        
        if (ewo.isTargetted)
        {
            health = 0;
            GetComponent<AnimationController>().setAnimation(AnimationController.Animations.death);
        }
    }

    private void enemyDeath()
    {
        // Set before any reward runs so that hits arriving during the rewards skip this path.
        isDying = true;

        if (enemyType == EnemyType.boss)
        {
            //calls slowmotion Effect
            gm.callSlowMotion(.3f, .1f);
        }

        // Fetches the player again if the cached reference is gone, since the steps below read it.
        if (!p)
            p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

         //First Aid Effect
        if (p.firstAidChance > 0)
        {
            rollForFirstAid();
        }

        //Add xp
        p.incXP(this.xp);


        //Achievement Trigger
        AchievementsDatabase.Instance.achievementIncrement(0, 41, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 42, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 43, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 44, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 45, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 86, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 87, 1);
        AchievementsDatabase.Instance.achievementIncrement(0, 88, 1);

        if (enemyType == EnemyType.miniboss)
        {
            AchievementsDatabase.Instance.achievementIncrement(0, 46, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 47, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 48, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 49, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 50, 1);

            AchievementsDatabase.Instance.achievementIncrement(0, 96, 1);
        }

        if(enemyType == EnemyType.boss)
        {
            AchievementsDatabase.Instance.achievementIncrement(0, 51, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 52, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 53, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 54, 1);
            AchievementsDatabase.Instance.achievementIncrement(0, 55, 1);

        }

        //Check For Achievement Kill X
        gm.killCount.Add(ID);
        int numAdded = gm.killCount.Where(l => l == ID).Count();
        gm.checkKillCount(ID, numAdded);

        // Regenerative enemies are handed back to the WaveManager with their slot and regenTime
        // instead of being counted as destroyed.
        if (!ewo.isRegenerative)
        {
            wm.enemyDestroyed();
        }
        else
        {
            wm.regenerate(ewo.regenTime, position);
        }
        
    }

    private void rollForFirstAid()
    {
        // Range(1, 101) gives 1..100, so a chance of 100 always heals and a chance of 0 never
        // heals.
        int rand = Random.Range(1, 101);
        if (rand <= p.firstAidChance)
        {
            // Heals a percent of max HP, truncated: max 200 with firstAidPercent 15 heals 30.
            float _healed = p.currentHPMax * (p.firstAidPercent * 0.01f);

            _healAmount = (int)_healed;
            p.incHP(_healAmount);
            GameHud.Instance.TextOnSpot("TextOnSpot_Heal", "+", _healAmount, 5f, p.transform.position ,true, "first aid");
            AchievementsDatabase.Instance.achievementIncrement(2f, 60, 1);
            AchievementsDatabase.Instance.achievementIncrement(2f, 61, 1);
            AchievementsDatabase.Instance.achievementIncrement(2f, 62, 1);
            AchievementsDatabase.Instance.achievementIncrement(2f, 95, 1);

            am.playSound("FirstAid");
            print("Played Sound");
        }
    }
    //DROP

    private void enemyDrops()
    {
        // Runs first so the soul split below includes the bonus.
        calculateLooterUpgrade();
        

        //Soul Drops
        soulsText = ((int)this.souls).ToString();

        if (enemyType == EnemyType.normal)
        {
            // Normal enemies use the first digit as the pickup count: 60 souls gives 6 pickups of
            // 10, 75 gives 7 pickups of 10 each, and 0 souls gives none.
            soulsText = soulsText.Substring(0, 1);
            soulCount = int.Parse(soulsText);
            soulQuantity = soulCount > 0 ? (int)this.souls / soulCount : 0;

        }
        else
        {
            // Non-normal enemies use the first two digits, e.g. 1200 gives 12 pickups of 100; a
            // value of one digit gives that many pickups of 1.
            soulsText = soulsText.Substring(0, System.Math.Min(2, soulsText.Length));
            soulCount = int.Parse(soulsText);
            soulQuantity = soulCount > 0 ? (int)this.souls / soulCount : 0;
                
        }

        // Each pickup spawns 2 above the enemy at z -1 and is pushed up by 100 plus a random
        // sideways and back push.
        for (dropIndex = 1; dropIndex <= soulCount; dropIndex++)
        {
            soul = (GameObject)Instantiate(Resources.Load("Prefabs/Inventory/SoulDropCharacterLayer"));
            soul.GetComponent<SoulDrop>().qty = soulQuantity;
            soul.transform.position = new Vector3(this.transform.position.x, this.transform.position.y + 2f, -1);
            rb = soul.GetComponent<Rigidbody>();
            rb.AddForce(Vector3.up * 100);
            // Integer ranges: sideways push is -150..149 and back push 0..19.
            int pushX = Random.Range(-150, 150);
            int pushZ = Random.Range(0, 20);
            rb.AddForce(Vector3.left * pushX);
            rb.AddForce(Vector3.forward * -pushZ);


        }

        //Item Drops
        if (drops.Count > 0)
        {
            for (dropIndex = 0; dropIndex < drops.Count; dropIndex++)
            {
                // Each drop rolls independently on 1..100, so an item with 100% always drops and
                // one with 0% never does.
                int roll = UnityEngine.Random.Range(1, 101);
                if (roll <= drops[dropIndex].dropPerc)
                {
                    itemDropCanvas = Instantiate(Resources.Load("Prefabs/ItemDropCanvas")) as GameObject;
                    // The delay comes from the item's place in the list, not from how many
                    // dropped, so the third entry waits 4 even if the second didn't drop.
                    dropDelay = (dropIndex * 2f);
                    itemDropCanvas.GetComponentInChildren<ItemDropCanvas>().initialize(dropDelay, drops[dropIndex].ID);
                    // Every dropped ID is also recorded in the GameManager's session inventory
                    // list.
                    gm.invEarnedInSession.Add(drops[dropIndex].ID);
                }
            }
        }

    }

    private void calculateLooterUpgrade()
    {
        //Calculates the Looter Upgrade
        float _looter = souls * (p.looter * 0.1f);

        this.souls += _looter;
    }


}
