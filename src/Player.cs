/*
 * Keeps the player's running state (souls, XP and level, HP, equipped item slots and derived
 * combat stats) and drives the HUD bars, weapon particles and the near-death overlay. Start finds
 * its collaborators by tag, applies the wardrobe and calls calculateStats, which reads upgrade
 * lists from GameManager, so gm and pac must be set first. calculateStats rebuilds every current
 * stat from scratch and ends by refilling health. incSouls, incXP, incHP and damage change the
 * shared values and feed counters in AchievementsDatabase, while Update redraws the texts and fill
 * bars from hp, xp and souls every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Player : MonoBehaviour
{
    /// <summary>
    /// Holds the souls gained so far toward achievement processing; incSoulsContainer adds to it.
    /// </summary>
    public float soulsContainer = 0;
    /// <summary>
    /// Compared with == 10 in incClick, so processClicks runs only on the click that brings it to
    /// exactly 10.
    /// </summary>
    public float clicksContainer = 0;
    public float totalClicksContainer = 0;
    /// <summary>
    /// Both first-aid values come from the "first aid" battle upgrade's buffGeneral and
    /// buffGeneral2 in calculateStats.
    /// </summary>
    public float firstAidChance = 0;
    public float firstAidPercent = 0;

    /// <summary>
    /// Multiplies every XP grant in incXP. It starts at 0 and is set only by a "veteran" battle
    /// upgrade, so without one incXP adds no XP.
    /// </summary>
    public float veteran = 0;
    /// <summary>
    /// Stored as 1 + buffGeneral / 100; for example, buffGeneral 25 gives 1.25, which damage
    /// multiplies into defense while hp is under 30% of max.
    /// </summary>
    public float braveheart = 0;
    public float looter = 0;
    public float soulCrusherSpeed = 0;
    public float threeMonkeysSpeed = 0;
    public float soulFightersMinSpeed = 0;
    public float soulFightersMaxSpeed = 0;

    public float rifleChance = 0;

    /// <summary>
    /// The boombox value and the three QTY counts are buffGeneral values from resource upgrades,
    /// truncated to int.
    /// </summary>
    public int boombox = 0;
    public int soulCrusherQTY = 0;
    public int threeMonkeysQTY = 0;
    public int soulFightersQTY = 0;

    public bool showAdmin = false;

    private string sampleText = string.Empty;

    /// <summary>
    /// Gate for the soul-limit canvas; soulsFullCooldown closes it for 0.4 s after each spawn.
    /// </summary>
    private bool canPlaySoulsFull = true;
    public bool isDying;

    private GameObject nearDeathCanvas;
    public bool isNearDeath = false;

    public GameObject SoulIcon,WaveDisplay;

    public Text SoulsText;

    public Animator heartsHitAnim;

    public ParticleSystem gp1, gp2, gp3, gp4, gp5,
        ft1, ft2, sgp1, sgp2;

    public GameObject hpBar;
    public GameObject xpBar;
    public GameObject playerLevel;

    private GameManager gm;

    /// <summary>
    /// Souls truncated toward zero for the HUD text; souls itself stays fractional.
    /// </summary>
    private int wholeSouls;
    private int i1;

    private Canvas playerCanvas;

    public enum Facing { left, right }
    /// <summary>
    /// Uses the integer values of Facing: 0 is left and 1 is right. setFacing and setFacingRight
    /// turn the transform 180 degrees whenever the value changes.
    /// </summary>
    public int facing = 1;
    public Vector3 playerPosition;
    public Vector3 playerHiddenPosition;

    public string defaultStance;

    /// <summary>
    /// Fractional, because incSouls multiplies gains by currentSoulsRate.
    /// </summary>
    public float souls;
    public float xp;

    public Item weaponSlot;
    public Item armorSlot;
    public Item necklaceSlot;
    public Item potionSlot;

    public bool hasWeapon;
    public bool hasArmor;
    public bool hasNecklace;
    public bool hasPotion;

    public float xpLevel;
    public float levelCap;

    public GameObject playerHPObj;

    public float baseXPRate;
    public float baseSoulsRate;
    public float baseAttack;
    public float baseCritical;
    public float baseDefense;
    public float baseHPMax;

    public float magnetPower;
    /// <summary>
    /// Upper bound that incSouls clamps to; it is set only from the "limitless" resource upgrade.
    /// </summary>
    public float soulsMax;
    public float soulClicker;
    public float broker;

    public string droneName;
    public float droneAttack;
    public float droneAttackSpeed;
    public float droneCritical;

    /// <summary>
    /// Taken from the level of the "treasure chest" resource upgrade, not from a buff value.
    /// </summary>
    public int chestLevel;
    public int selectedLevel;

    /// <summary>
    /// The current values are outputs of calculateStats and are overwritten on every call, so
    /// direct edits last only until the next recalculation.
    /// </summary>
    public float currentXPRate;
    public float currentSoulsRate;
    public float currentAttack;
    public float currentCritical;
    public float currentDefense;
    public float currentHPMax;

    public float hp;
    /// <summary>
    /// hp truncated to an int for the HP text.
    /// </summary>
    public float _hp;

    public Text levelText;
    public Text HPText;
    public Text soulsText;

    public int slotsAvailable;
    public bool slotOpen;

    private float HPMax;
    /// <summary>
    /// A level-up needs XP of XPMax + 1. After each level-up it is reloaded from gm.expLevels at
    /// the new level.
    /// </summary>
    public float XPMax;

    public GameObject Hp;
    public Image lifebarImage;
    public Image xpbarImage;

    private float lifePerc;
    private float xpPerc;

    private GameObject FloatingText;
    private Vector3 textPos;

    public Inventory inventory;

    private PlayerAnimationController pac;
    private AudioManager am;

    void Start()
    {
        // All nine particle systems are stopped at start so that they play only through gunshot,
        // shotgunBlast or flame.
        gp1.Stop();
        gp2.Stop();
        gp3.Stop();
        gp4.Stop();
        gp5.Stop();

        ft1.Stop();
        ft2.Stop();

        sgp1.Stop();
        sgp2.Stop();

        // Puts both flame systems' renderers on the "Character" sorting layer.
        ft1.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "Character";
        ft2.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = "Character";


        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        playerHPObj = GameObject.FindGameObjectWithTag("PlayerHP");
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        pac = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimationController>();

        // Only an empty string is replaced with "fists"; a null defaultStance is left as it is.
        if (defaultStance == string.Empty)
            defaultStance = "fists";
        // Keeps this component's object alive across scene loads.
        DontDestroyOnLoad(this);


        playerCanvas = GameObject.FindGameObjectWithTag("PlayerCanvas").GetComponent<Canvas>();

        // setWardrobe and calculateStats both need gm and pac from above. calculateStats finishes
        // with fullHealth, so hp equals the new currentHPMax here.
        setWardrobe();
        calculateStats();

        inventory = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();

        // Captures the maximum that calculateStats just produced through fullHealth.
        HPMax = hp;
    }

    public void setSkin(string name)
    {
        pac.skeletonAnimation.skeleton.SetSkin(name);
    }

    void Update()
    {
        playerStats();
    }


    /// <summary>
    /// Runs every frame from Update. For example, hp 45.7 with currentHPMax 100 shows "45/100" and
    /// fills the life bar to 0.457. XP fills in the same way as xp / XPMax.
    /// </summary>
    private void playerStats()
    {
        _hp = (int)hp;
        HPText.text = _hp.ToString() + "/" + currentHPMax.ToString();
        lifePerc = hp / currentHPMax;
        lifebarImage.fillAmount = lifePerc;

        xpPerc = xp / XPMax;
        xpbarImage.fillAmount = xpPerc;

        wholeSouls = (int)souls;
        soulsText.text = Extensions.numFormat(wholeSouls);

        levelText.text = xpLevel.ToString();
    }

   

    /// <summary>
    /// Subtracts without the souls rate and clamps at zero, so over-spending leaves 0 rather than a
    /// negative balance.
    /// </summary>
    public void decSouls(int s)
    {
        souls -= s;

        if (souls < 0)
            souls = 0;
    }

    /// <summary>
    /// Receives extraSouls from incSouls truncated to an int, so fractional gains below 1 add
    /// nothing.
    /// </summary>
    private void incSoulsContainer(int s)
    {
        soulsContainer += s;

        // Processed once 10 or more have gathered, so a gain that jumps past 10 (a social
        // button's 50, a sale, a souls rate above 1) counts too.
        if (soulsContainer >= 10)
        {
            AchievementsDatabase.Instance.processSoul();
        }
    }

    /// <summary>
    /// With ignoreSoulsRate, s is added unscaled and also counted in gm.soulsEarnedInSession;
    /// otherwise s is multiplied by currentSoulsRate.
    /// </summary>
    public void incSouls(int s,bool ignoreSoulsRate = false, bool ignoreSoulLimitCanvas = false)
    {
        float extraSouls = 0;

        if (ignoreSoulsRate)
        {
            souls += s;
            extraSouls = s;
            gm.soulsEarnedInSession += s;
        }
        else
        {
            souls += s * currentSoulsRate;
            extraSouls = s * currentSoulsRate;
        }

        // On reaching the cap, extraSouls becomes the amount over the cap, and that is what
        // reaches the container. Example: souls 95, s 10, rate 1.5 gives 110, so extraSouls
        // becomes 10 and souls becomes 100.
        if (souls >= soulsMax)
        {
            extraSouls = souls - soulsMax;
            souls = soulsMax;

            if (canPlaySoulsFull && !ignoreSoulLimitCanvas)
            {
                // The limit canvas and sound fire at most once per 0.4 s cooldown. Callers can
                // suppress them with ignoreSoulLimitCanvas.
                GameObject lc = (GameObject)Instantiate(Resources.Load("Prefabs/SoulLimitCanvas"));
                am.playSound("InventoryFull");


                StartCoroutine(soulsFullCooldown(.4f));
            }
        }

        incSoulsContainer((int)extraSouls);
    }

    private IEnumerator soulsFullCooldown(float delay)
    {
        canPlaySoulsFull = false;
        yield return new WaitForSeconds(delay);
        canPlaySoulsFull = true;
    }

    /// <summary>
    /// totalClicksContainer counts every click, while clicksContainer feeds the achievement check.
    /// </summary>
    public void incClick()
    {
        clicksContainer++;

        totalClicksContainer++;

        if (clicksContainer == 10)
        {
            AchievementsDatabase.Instance.processClicks();
        }
    }

    /// <summary>
    /// The gunshot, shotgun and flame methods only start particle playback; none of them changes
    /// any stat.
    /// </summary>
    public void gunshot()
    {
        gp1.Play();
        gp2.Play();
        gp3.Play();
        gp4.Play();
        gp5.Play();
    }
    public void shotgunBlast()
    {
        print("Shotgun blast playing here");
        sgp1.Play();
        sgp2.Play();
    }

    public void flame()
    {
        ft1.Play();
        ft2.Play();
    }

    /// <summary>
    /// Clamps to currentHPMax. Once hp rises above 10% of max, the near-death overlay and audio
    /// filter are cleared.
    /// </summary>
    public void incHP(float inc)
    {
        hp += inc;
        if (hp >= currentHPMax)
            hp = currentHPMax;

        if(isNearDeath && hp > currentHPMax * 0.1)
        {
            disableNearDeath();
        }
    }

    /// <summary>
    /// Example: XPMax 100, xp 0, veteran 1, inc 150 gives xp 150. That is at least 101, so one
    /// level-up leaves 49 XP, and XPMax is reloaded for the new level before the loop checks again.
    /// </summary>
    public void incXP(float inc)
    {
        gm.xpEarnedInSession += (inc * veteran);
        xp += (inc * veteran);

        // A level-up needs XP of XPMax + 1. What is beyond that carries over to the next level,
        // so one grant can give several levels. At levelCap, XP keeps accumulating with no
        // level-up.
        while (xp >= XPMax + 1 && xpLevel < levelCap)
        {
            if (xpLevel < levelCap) //Player is NOT at max level, add experience.
            {
                am.playSound("LevelUp");

                GameObject levelUpEffect = Instantiate(Resources.Load("Prefabs/LevelUpCanvas")) as GameObject;
                // Each level adds 10 to baseHPMax and recalculates. Because calculateStats ends in
                // fullHealth, every level-up also fully heals.
                baseHPMax += 10;
                calculateStats();
                fullHealth();
                xpLevel++;

                // One level-up adds 1 to each of ten entries of achievement group 4, indices 12
                // through 21.
                AchievementsDatabase.Instance.achievementIncrement(4, 12, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 13, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 14, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 15, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 16, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 17, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 18, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 19, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 20, 1);
                AchievementsDatabase.Instance.achievementIncrement(4, 21, 1);

                // Unlock levels come from GameManager. The unlock canvas spawns 2 s later through
                // delayedInstantiate, after the level-up canvas.
                if(xpLevel == gm.blackMarketUnlockLevel)
                {
                    AchievementsDatabase.Instance.achievementIncrement(4, 1, 1);
                    StartCoroutine(delayedInstantiate(2.0f, "Prefabs/BlackMarketUnlockedCanvas"));
                }

                if (xpLevel == gm.wardrobeUnlockLevel)
                {
                    StartCoroutine(delayedInstantiate(2.0f, "Prefabs/WardrobeUnlockedCanvas"));
                    AchievementsDatabase.Instance.achievementIncrement(4, 0, 1);
                }

                // Checked on every level-up from level 110 on. The Contains test adds the mission,
                // and shows its canvas, only once.
                if (xpLevel >= 110)
                {
                    if (!gm.missionsUnlocked.Contains("TheFirstSiegeHard"))
                    {
                        GameObject newMissionEffect = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                        gm.missionsUnlocked.Add("TheFirstSiegeHard");
                    }
                    
                }

                if (xpLevel == gm.bossRaidUnlockLevel)
                {
                    AchievementsDatabase.Instance.achievementIncrement(4, 2, 1);
                    StartCoroutine(delayedInstantiate(2.0f, "Prefabs/BossRaidsUnlockedCanvas"));

                    if (!gm.missionsUnlocked.Contains("BachelorsDelight"))
                    {
                        GameObject newMissionEffect = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;
                        gm.missionsUnlocked.Add("BachelorsDelight");
                    }
                }

                // Updated here as well as in playerStats, so the text is current within the same
                // frame.
                levelText.text = xpLevel.ToString();
                xp -= XPMax + 1;
                // Indexed by the new level, so gm.expLevels must hold an entry for every level
                // reachable below levelCap.
                XPMax = gm.expLevels[(int)xpLevel].requiredExp;
            }
            

        }
    }

    /// <summary>
    /// Loads the named Resources prefab and instantiates it once the delay has passed. It runs as a
    /// coroutine on this component.
    /// </summary>
    private IEnumerator delayedInstantiate(float delay, string s)
    {
        yield return new WaitForSeconds(delay);
        GameObject unlockedCanvas = Instantiate(Resources.Load(s)) as GameObject;
    }

    /// <summary>
    /// Also lifts the near-death state, because refilled health is above the 10% threshold.
    /// </summary>
    public void fullHealth()
    {
        hp = currentHPMax;
        if(isNearDeath)
            disableNearDeath();
    }

    /// <summary>
    /// Looks up the three equipped wardrobe items by the IDs stored in GameManager and mirrors the
    /// outfit to ChickenReflection while pac is reflecting.
    /// </summary>
    public void setWardrobe()
    {
        if (pac.isReflecting)
            ChickenReflection.Instance.setWardrobe();

        WardrobeItem head = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == gm.wardrobeHead);
        WardrobeItem body = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == gm.wardrobeBody);
        WardrobeItem acc = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == gm.wardrobeAccessory);

        // An "Empty" accessory puts the "Weapon/Empty" attachment in the glasses slot; any other
        // accessory name is looked up under "Armor/HeadArmor/".
        if (acc.name == "Empty")
        {
            pac.skeletonAnimation.skeleton.SetAttachment("Armor/Masks/Glasses", "Weapon/Empty");
        }
        else
        {
            pac.skeletonAnimation.skeleton.SetAttachment("Armor/Masks/Glasses", "Armor/HeadArmor/" + acc.name);
        }

        // An "Empty" head falls back to the Crest attachment rather than clearing the slot.
        if (head.name == "Empty")
        {
            pac.skeletonAnimation.skeleton.SetAttachment("Armor/HeadArmor/Chicken", "Armor/HeadArmor/Crest");
        }
        else
        {
            pac.skeletonAnimation.skeleton.SetAttachment("Armor/HeadArmor/Chicken", "Armor/HeadArmor/" + head.name);
        }

        // The body item selects the whole skeleton skin by name, "Empty" included.
        if (body.name == "Empty")
        {
            pac.skeletonAnimation.skeleton.SetSkin("Empty");
        }
        else
        {

            pac.skeletonAnimation.skeleton.SetSkin(body.name);
        }
    }

    /// <summary>
    /// Rebuilt in this order: base values, flat battle-upgrade buffs, resource upgrades, flat buffs
    /// from the four item slots, then wardrobe percentages. Because of this order, the "soulful"
    /// upgrade overwrites currentSoulsRate, replacing the base rate and battle buffs but not later
    /// item buffs.
    /// </summary>
    public void calculateStats()
    {
        currentAttack = baseAttack;
        currentDefense = baseDefense;
        currentCritical = baseCritical;
        currentSoulsRate = baseSoulsRate;
        currentXPRate = baseXPRate;
        currentHPMax = baseHPMax;

        currentSoulsRate = baseSoulsRate;

        foreach (var b in gm.battleUpgrades)
        {
            currentAttack += b.buffAttack;
            currentDefense += b.buffDefense;
            currentCritical += b.buffCritical;
            currentHPMax += b.buffHPMax;
            currentSoulsRate += b.buffSoulsRate;
            currentXPRate += b.buffXPRate;

            // Upgrade names are matched by exact, case-sensitive string comparison.
            if (b.name == "first aid")
            {
                firstAidChance = b.buffGeneral;
                firstAidPercent = b.buffGeneral2;
            }

            if(b.name == "veteran")
            {
                veteran = b.buffGeneral;
            }

            if (b.name == "braveheart")
            {
                braveheart = b.buffGeneral;
                braveheart = braveheart * 0.01f;
                braveheart += 1;
            }

            if (b.name == "drone pet")
            {
                droneAttack = b.buffGeneral;
            }

            if (b.name == "rapidfire")
            {

               droneAttackSpeed = b.buffGeneral;
            }
            if (b.name == "sharpshooter")
            {
                droneCritical = b.buffGeneral;
            }
            if (b.name == "looter")
            {
                looter = b.buffGeneral;
            }
        }

        foreach (var r in gm.resourceUpgrades)
        {
            if (r.name == "soulful")
            {
                currentSoulsRate = r.buffGeneral;
            }

            if (r.name == "treasure chest")
            {
                chestLevel = r.level;
            }

            if (r.name == "law of attraction")
            {
                magnetPower = r.buffGeneral;
            }

            if (r.name == "limitless")
            {
                soulsMax = r.buffGeneral;
            }

            if (r.name == "soul clicker")
            {
                soulClicker = r.buffGeneral;
            }

            if (r.name == "broker")
            {
                broker = r.buffGeneral;
            }

            if (r.name == "eloquence")
            {
                // Writes straight into BlackMarketManager, so recalculating stats also resets the
                // exchange rate.
                BlackMarketManager.Instance.currentExchangeRate = r.buffGeneral;
            }

            if (r.name == "boombox")
            {
                boombox =(int)r.buffGeneral;
            }
            if (r.name == "soulcrusher")
            {
                soulCrusherQTY = (int)r.buffGeneral;
                soulCrusherSpeed = r.buffGeneral2;
            }
            if(r.name == "threemonkeys")
            {
                threeMonkeysQTY = (int)r.buffGeneral;
                threeMonkeysSpeed = r.buffGeneral2;
            }
            if(r.name == "soulfighters")
            {
                soulFightersQTY = (int) r.buffGeneral;
            }
        }

        if (weaponSlot != null)
        {
            currentAttack += weaponSlot.buffAttack;
            currentDefense += weaponSlot.buffDefense;
            currentCritical += weaponSlot.buffCritical;
            currentSoulsRate += weaponSlot.buffSoulsRate;
            currentXPRate += weaponSlot.buffXPRate;
            currentHPMax += weaponSlot.buffHPMax;
        }
        if (armorSlot != null)
        {
            currentAttack += armorSlot.buffAttack;
            currentDefense += armorSlot.buffDefense;
            currentCritical += armorSlot.buffCritical;
            currentSoulsRate += armorSlot.buffSoulsRate;
            currentXPRate += armorSlot.buffXPRate;
            currentHPMax += armorSlot.buffHPMax;
        }
        if (necklaceSlot != null)
        {
            currentAttack += necklaceSlot.buffAttack;
            currentDefense += necklaceSlot.buffDefense;
            currentCritical += necklaceSlot.buffCritical;
            currentSoulsRate += necklaceSlot.buffSoulsRate;
            currentXPRate += necklaceSlot.buffXPRate;
            currentHPMax += necklaceSlot.buffHPMax;
        }
        if (potionSlot != null)
        {
            currentAttack += potionSlot.buffAttack;
            currentDefense += potionSlot.buffDefense;
            currentCritical += potionSlot.buffCritical;
            currentSoulsRate += potionSlot.buffSoulsRate;
            currentXPRate += potionSlot.buffXPRate;
            currentHPMax += potionSlot.buffHPMax;
        }


        float attackBonus = 0;
        float defenseBonus = 0;
        float critBonus = 0;
        float hpBonus = 0;

        // Wardrobe buffs are summed as percentages across head, accessory and body.
        WardrobeItem head = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == gm.wardrobeHead);
        attackBonus += head.buffAttack;
        critBonus += head.buffCritical;
        defenseBonus += head.buffDefense;
        hpBonus += head.buffHPMax;

        WardrobeItem acc = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == gm.wardrobeAccessory);
        attackBonus += acc.buffAttack;
        critBonus += acc.buffCritical;
        defenseBonus += acc.buffDefense;
        hpBonus += acc.buffHPMax;

        WardrobeItem bod = WardrobeManager.Instance.widb.FirstOrDefault(s => s.ID == gm.wardrobeBody);
        attackBonus += bod.buffAttack;
        critBonus += bod.buffCritical;
        defenseBonus += bod.buffDefense;
        hpBonus += bod.buffHPMax;

     

        
        // Attack, defense and HP are scaled by the summed percentage, while critical adds the
        // bonus as flat points. Example: attack 40 with a 15 bonus gives 40 × 1.15 = 46.
        currentAttack = currentAttack * (1+(attackBonus * .01f));
        currentDefense = currentDefense * (1 + (defenseBonus * 0.01f));
        currentCritical = currentCritical + critBonus;
        currentHPMax = currentHPMax * (1 + (hpBonus*0.01f));

        // Rounds half away from zero, so 12.5 becomes 13 where default banker's rounding would
        // give 12.
        int a = (int)Math.Round(currentAttack,MidpointRounding.AwayFromZero);
        int d = (int)Math.Round(currentDefense, MidpointRounding.AwayFromZero);
        int c = (int)Math.Round(currentCritical, MidpointRounding.AwayFromZero);
        int h = (int)Math.Round(currentHPMax, MidpointRounding.AwayFromZero);

        currentAttack = a;
        currentDefense = d;
        currentCritical = c;
        currentHPMax = h;
        
        // Once a stat passes its threshold, its achievement is set directly to that stat's value
        // rather than incremented.
        if(currentHPMax >= 1000)
        {
            AchievementsDatabase.Instance.achievementSetDirectly(0, 80, (int)currentHPMax);
        }
        if (currentAttack >= 100)
        {
            AchievementsDatabase.Instance.achievementSetDirectly(3, 81, (int)currentAttack);
        }
        if (currentDefense >= 50)
        {
            AchievementsDatabase.Instance.achievementSetDirectly(6, 82, (int)currentDefense);
        }

        fullHealth();
    }

    /// <summary>
    /// Defense is subtracted before a crit doubles the rest. Example: dmg 30, defense 10, crit
    /// gives (30 − 10) × 2 = 40. Below 30% HP, defense is first multiplied by braveheart.
    /// </summary>
    public void damage(float dmg, bool isCrit, float offsetY)
    {
        float d = currentDefense;

        if(hp < currentHPMax*0.3)
        {
            d = d * braveheart;
        }

        dmg -= d;

        if (isCrit)
            dmg *= 2;
        // Damage at or below zero is clamped to 0 and skips the hit animation, but the floating
        // text still spawns.
        if (dmg <= 0)
        {
            dmg = 0;
        }
        else
        {
            heartsHitAnim.SetTrigger("isHit");
        }

        // Must run before hp is reduced, because it compares health before and after the hit.
        checkNearDeath(dmg);

        hp -= dmg;


        textPos = new Vector3(transform.position.x, transform.position.y - offsetY, transform.position.z);
        if (isCrit)
        {
            GameHud.Instance.TextOnSpot("TextOnSpot_Red", "-", (int)dmg, 5.0f, textPos, isCrit, "enemy");
        }
        else
        {
            GameHud.Instance.TextOnSpot("TextOnSpot", "-", (int)dmg, 5.0f, textPos, isCrit,"enemy");
        }

        // Clamps hp to 0, flags defeat on GameManager, slows time and plays the death animation.
        if (hp <= 0)
        {
            hp = 0;
            gm.isDefeat = true;
            gm.callSlowMotion(0.3f, 0.1f);
            pac.setAnimation("death");
        }
    }

    /// <summary>
    /// Triggers only when a hit crosses the 10% line from above. Example: currentHPMax 200 gives a
    /// line of 20, so hp 30 taking 15 drops to 15 and triggers, while starting at exactly 20 does
    /// not.
    /// </summary>
    private void checkNearDeath(float dmg)
    {
        if(hp > currentHPMax*0.1f && hp-dmg < currentHPMax*0.1f)
        {
            isNearDeath = true;
            nearDeathCanvas = Instantiate(Resources.Load("Prefabs/NearDeathCanvas")) as GameObject;
            BackgroundAudio.Instance.audioLowPassFilter.enabled = true;
        }
    }

    private void disableNearDeath()
    {
        // Destroys every object tagged NearDeathCanvas, not just the reference kept in
        // nearDeathCanvas.
        GameObject[] allNearDeaths = GameObject.FindGameObjectsWithTag("NearDeathCanvas");

        foreach(GameObject nds in allNearDeaths)
        {
            Destroy(nds);
        }
        BackgroundAudio.Instance.audioLowPassFilter.enabled = false;
        isNearDeath = false;
    }

    /// <summary>
    /// Plays the turn animation and rotates 180 degrees about the up axis only when the requested
    /// facing differs.
    /// </summary>
    public void setFacing(int i)
    {
        bool isChanging = false;
        if(facing != i)
        {
            isChanging = true;
        }
        if(isChanging)
        {
            pac.setAnimation("turn");
            facing = i;
            transform.Rotate(Vector3.up * 180);
        }
    }

    /// <summary>
    /// Turns to the right without the turn animation, and only from facing 0.
    /// </summary>
    public void setFacingRight()
    {
        if(facing == 0)
        {
            facing = 1;
            transform.Rotate(Vector3.up * 180);
        }
    }

    /// <summary>
    /// Deactivates the drone while droneAttack is still 0, which it is until a "drone pet" upgrade
    /// sets it.
    /// </summary>
    public void registerDrone(GameObject drone)
    {
        if (droneAttack == 0)
            drone.SetActive(false);
    }

    /// <summary>
    /// Hides the player by moving it to playerHiddenPosition instead of deactivating it, so its
    /// scripts and Update keep running.
    /// </summary>
    public void togglePlayerVisible(bool b)
    {
        DontDestroyOnLoad(gameObject);
        if (b)
        {
            transform.position = playerPosition;
            
            
        }
        else
        {
            transform.position = playerHiddenPosition;
            
        }
    }

    public void togglePlayerCanvasVisible(bool b)
    {
        if (b)
        {
            playerCanvas.enabled = true;
        }
        else
        {
            playerCanvas.enabled = false;
        }
    }

    /// <summary>
    /// Shows or hides the XP bar, HP bar and level display together.
    /// </summary>
    public void togglePlayerLifebar(bool b)
    {
        xpBar.SetActive(b);
        hpBar.SetActive(b);
        playerLevel.SetActive(b);

    }

    public void toggleHPObj(bool b)
    {
        playerHPObj.SetActive(b);
    }

}
