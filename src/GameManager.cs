/*
 * Keeps a Unity game's session state across scene loads and reconfigures the player, cameras and
 * HUD each time a scene finishes loading. It holds progress lists such as map clears, unlocked
 * missions and seen tutorial messages. Gameplay code reports map clears, item totals and kill
 * totals to the check methods, which compare them against fixed thresholds and call the
 * achievement and wardrobe singletons, sometimes showing an unlock canvas. Start must run first,
 * because it caches the player, animation controller, audio manager and databases that nearly
 * every other method uses. On the Resources scene, checkGameEvents picks at most one tutorial or
 * pet-drone event, and coroutines drive slow motion, camera shake, delayed sounds and a one-time
 * resolution setup.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Ralleno.Build;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

using Steamworks;

/// <summary>
/// Lives on the object named "GameManager". Start expects objects tagged Player, AudioManager, Item
/// Database, UpgradeDatabase and WavesRemainText to exist in the first scene; if any is missing,
/// the GetComponent call on the null result throws.
/// </summary>
public class GameManager : MonoBehaviour {

    //PLAYER EXP VARIABLES
    public float xpEarnedInSession;
    //COLLECTABLES EARNED THIS SESSION
    public List<int> invEarnedInSession = new List<int>();

    public float soulsEarnedInSession;
    public int wardrobeHead;
    public int wardrobeBody;
    public int wardrobeAccessory;

    public List<WardrobeItem> wardrobeItems = new List<WardrobeItem>();
    public List<int> newWardrobeItems = new List<int>();

    // LEVEL VARIABLES
    public string currentMission { get; set; }
    /// <summary>
    /// Read when the Reward scene loads, to choose between the Defeat and Victory sounds. Nothing
    /// in this class resets it, so whatever ends a battle has to set it for every result.
    /// </summary>
    public bool isDefeat;

    public int currentWave;
    public int highestWave;
    public int blackMarketUnlockLevel;
    public int bossRaidUnlockLevel;
    /// <summary>
    /// Minimum p.xpLevel at which wardrobe unlocks are announced. Below it, checkKillCount still
    /// calls addWardrobeItem but suppresses the popup and sound, and showWardrobeUnlock shows
    /// nothing.
    /// </summary>
    public int wardrobeUnlockLevel;
    
    public List<EnemyIndex> enemyList = new List<EnemyIndex>();
    /// <summary>
    /// checkKillCount only tests whether this list has any entries. The per-enemy total arrives
    /// separately, as that method's qty argument.
    /// </summary>
    public List<int> killCount = new List<int>();

    // upgrade variables
    public List<BattleUpgrade> battleUpgrades = new List<BattleUpgrade>();
    /// <summary>
    /// checkGameEvents only asks whether both this list and battleUpgrades are empty, to decide
    /// whether the first-upgrade hint is still worth showing.
    /// </summary>
    public List<ResourceUpgrade> resourceUpgrades = new List<ResourceUpgrade>();
	
	//achievement variables
	public List<Achievements> achievements = new List<Achievements>();
	public List<ExpLevel> expLevels = new List<ExpLevel>();
    
    /// <summary>
    /// checkMapCount appends one entry per clear, so repeated names are the clear counter. For
    /// example, three "OctoPort" entries mean OctoPort has been cleared three times. The total is
    /// recounted by scanning the whole list on each call.
    /// </summary>
    public List<string> mapClearCount = new List<string>();
    
    // bosses and missions
    public List<string> missionsUnlocked = new List<string>();
    
    /// <summary>
    /// Public, but Start replaces any value assigned in the Inspector with the UpgradeDatabase
    /// found by tag.
    /// </summary>
    public UpgradeDatabase ud;

    //DEVSHARE
    public bool twitterViewed;
    public bool youtubeViewed;
    
    /// <summary>
    /// The transform that cameraShake moves. It is reassigned at the start of every shake, so it
    /// always points at the camera chosen for the current scene and mission.
    /// </summary>
    private Transform mainCam;
    
    /// <summary>
    /// Cached by setCameraReferences when the Resources scene loads. setCameraBlur, setCameraMain
    /// and closePetDroneCanvas use these without null checks, so those calls need a Resources load
    /// to have happened first.
    /// </summary>
    private Camera main;
    private Camera blur;

    /// <summary>
    /// Public, yet setCameraReferences overwrites both listeners from the scene's camera objects on
    /// every Resources load, so values set elsewhere do not survive that load.
    /// </summary>
    public AudioListener mainAL;
    public AudioListener blurAL;
    
    /// <summary>
    /// Applied once in Start. Because this object persists, the cursor stays set for the whole run.
    /// </summary>
    public Texture2D MouseCursorImage;
   
    /// <summary>
    /// Names of tutorial messages already shown. checkGameEvents reads it to order the tutorial
    /// chain and appends each name once. Nothing here removes names, so each message plays at most
    /// once per saved list.
    /// </summary>
    public List<string> messageSeen = new List<string>();
    
    // gameEvent stuff
    public bool isPetDroneEvent;
    /// <summary>
    /// Set by the event methods while a tutorial or pet-drone canvas is up. closePetDroneCanvas
    /// clears it, and so does every scene load, so a lock never carries into the next scene.
    /// </summary>
    public bool isInputLocked;
        
    private Player p;
    /// <summary>
    /// Looked up by object name in Start. checkMapCount and checkGameEvents reach missionsUnlocked,
    /// currentMission and the upgrade lists through this reference rather than through this.
    /// </summary>
    private GameManager gm;
    private PlayerAnimationController pac;
    private ItemDatabase idb;
    private AudioManager am;
    
    public List<int> FightClubItems = new List<int>();
    public List<int> GrandChaseItems = new List<int>();
	public List<int> StreetRiotItems = new List<int>();
	public List<int> OctoPortItems = new List<int>();
	public List<int> DeepBelowItems = new List<int>();

    /// <summary>
    /// Polled by the AutoClick loop on each pass, so clearing it ends the loop at its next wake-up.
    /// </summary>
    private bool isAutoClicking;
    private string sampleText = string.Empty;
    private string sampleInputText = string.Empty; 

    /// <summary>
    /// Cached once in Start and emptied on every non-menu scene load, so the Text object has to
    /// outlive scene changes for that assignment to work.
    /// </summary>
    private Text wavesRemaining;

    private void Start() {
        // Marks this component's GameObject to survive scene loads. That is what lets the lists
        // and flags outlive each level and lets OnLevelWasLoaded run for every later scene.
        DontDestroyOnLoad(this);
            
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        pac = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimationController>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        idb = GameObject.FindGameObjectWithTag("Item Database").GetComponent<ItemDatabase>();
        ud = GameObject.FindGameObjectWithTag("UpgradeDatabase").GetComponent<UpgradeDatabase>();
        wavesRemaining = GameObject.FindGameObjectWithTag("WavesRemainText").GetComponent<Text>();

        // The player starts hidden. Each later scene load decides in OnLevelWasLoaded whether to
        // show it again.
        p.togglePlayerCanvasVisible(false);
        p.togglePlayerVisible(false);

        // The hotspot (24, 24) is the pixel of MouseCursorImage that acts as the click point.
        // ForceSoftware makes Unity draw the cursor itself instead of using the hardware cursor.
        Cursor.SetCursor(MouseCursorImage, new Vector2(24.0f, 24.0f), CursorMode.ForceSoftware);

        // FixResolution returns at once on every launch after the first, because it checks its
        // PlayerPrefs key before changing anything.
        StartCoroutine(FixResolution());
    }

    private void Update() {

    }

    #region Debug (for testing purposes only)

    /// <summary>
    /// Toggles the AutoClick loop on each press of the auto-click hotkey, but only while
    /// GameInputManager.canAutoClick is true. A second press clears the flag and stops the
    /// coroutine.
    /// </summary>
    private void DebugAutoClicker() {
    
        if (GameInputManager.GetHotKeyDown(GameInputManager.HotKeyType.KeyAutoClick) && GameInputManager.canAutoClick) {
            
            if (!isAutoClicking) {
                isAutoClicking = true;

                // The coroutine is started by its string name so that StopCoroutine("AutoClick")
                // can stop it. A coroutine started from an IEnumerator value cannot be stopped by
                // name.
                StartCoroutine("AutoClick", GameInputManager.clickTime);
            } else {
                isAutoClicking = false;

                StopCoroutine("AutoClick");    
            }
        }
    }
    
    /// <summary>
    /// Prints, then waits waitTime seconds of scaled time, and repeats while isAutoClicking is
    /// true. With a waitTime of 0.1 at normal time scale, it prints about ten times a second.
    /// </summary>
    private IEnumerator AutoClick(float waitTime)
    {
        while (isAutoClicking)
        {
            print ("DoSomething Loop");
        
            yield return new WaitForSeconds(waitTime);
        }
    }

    #endregion

    /// <summary>
    /// Records one clear of _mapName and grants rewards keyed to the new total. The name is
    /// appended before counting, so count is at least 1 on every call. That means each block
    /// guarded by count &gt;= 1 runs on every clear, while the count == 2 and count == 4 blocks
    /// fire only on that exact clear. Names not listed here only add to the list.
    /// </summary>
    public 	void checkMapCount(string _mapName) {
    
        mapClearCount.Add (_mapName);
        
        // Example: with OctoPort, FightClub and OctoPort already recorded, a call for OctoPort
        // leaves three OctoPort entries. count is 3, so the achievement and Steam blocks run but
        // neither the second-clear nor the fourth-clear item is added.
        int count = mapClearCount.Where (l => l == _mapName).Count();

    // Matching is exact and case-sensitive. A name spelled differently falls through every case
    // and leaves only its list entry behind.
    switch (_mapName) {
        case "FightClub":

            if (count >= 1) {
            AchievementsDatabase.Instance.achievementIncrement(2, 66, 1);
				
            // Steamworks
            SteamManager.Instance.achievementUnlocked("ach_FightClub");
            }            
            // Matches on the second clear only, so later FightClub clears no longer reach this
            // addWardrobeItem call.
            if (count == 2) {
                WardrobeManager.Instance.addWardrobeItem(39);
            }
			break;
		case "GrandChase":

            if (count >= 1) {
            AchievementsDatabase.Instance.achievementIncrement(2, 67, 1);
            // Steamworks
            SteamManager.Instance.achievementUnlocked("ach_GrandChase");
            }
            if (count == 2) {
                WardrobeManager.Instance.addWardrobeItem(4);
            }
            break;
        case "StreetRiot":

            if (count >= 1)  {
                AchievementsDatabase.Instance.achievementIncrement(2, 68, 1);
            // Steamworks
            SteamManager.Instance.achievementUnlocked("ach_StreetRiot");
            }            
			break;
		case "OctoPort":

            if (count >= 1)
            {
            AchievementsDatabase.Instance.achievementIncrement(2, 69, 1);
            // Steamworks
            SteamManager.Instance.achievementUnlocked("ach_OctopussyPort");
            
                // The Contains check makes the BachelorsDelight unlock and its NewMissionCanvas
                // happen once, even though this block runs on every OctoPort clear. The canvas
                // instance is not kept.
                if (!gm.missionsUnlocked.Contains("BachelorsDelight")) {
                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;    
                    
                    gm.missionsUnlocked.Add ("BachelorsDelight");
                }
            }           
            // OctoPort has two clear milestones: the second clear and the fourth.
            if (count == 2) {
                WardrobeManager.Instance.addWardrobeItem(33);
            }
            if (count == 4) {
                WardrobeManager.Instance.addWardrobeItem(49);
            }            
			break;
		case "DeepBelow":
            
            if (count >= 1)  {
                // DeepBelow calls addWardrobeItem(53) on every clear, not only on one specific
                // count.
                WardrobeManager.Instance.addWardrobeItem(53);
                AchievementsDatabase.Instance.achievementIncrement(2, 70, 1);
			// Steamworks
			SteamManager.Instance.achievementUnlocked("ach_DeepBelow");
                
                // The same once-only guard as the OctoPort branch, here unlocking JonahStory.
                if (!gm.missionsUnlocked.Contains("JonahStory")) {
                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;    
                    
                    gm.missionsUnlocked.Add ("JonahStory");    
                }
            }
            break;
        case "SuicideBorderline":

            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(2, 71, 1);
			// Steamworks
			SteamManager.Instance.achievementUnlocked("ach_SuicideBorderland");
            }

            if (count == 2) {
                WardrobeManager.Instance.addWardrobeItem(76);
            }			
			break;
		case "Origins":
            
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(2, 72, 1);
			// Steamworks
			SteamManager.Instance.achievementUnlocked("ach_McAllisterOrigins");
            }
			break;
		case "PrisonBreak":
            
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(2, 73, 1);
			
                // Steamworks
                SteamManager.Instance.achievementUnlocked("ach_PrisonBreak");
            
                // PrisonBreak unlocks AttackOfTheTomatoes once, with the same Contains guard and
                // mission canvas.
                if (!gm.missionsUnlocked.Contains("AttackOfTheTomatoes")) {
                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;    
                    
                    gm.missionsUnlocked.Add ("AttackOfTheTomatoes");
                }
            }           
            if (count == 2)  {
                WardrobeManager.Instance.addWardrobeItem(118);
            }			
			break;
		case "RoyalCasino":
            
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(2, 74, 1);
			
                // Steamworks
                SteamManager.Instance.achievementUnlocked("ach_RoyalCasino");
            
                // RoyalCasino unlocks EliteFightClub once, with the same Contains guard and
                // mission canvas.
                if (!gm.missionsUnlocked.Contains("EliteFightClub")) {
                    GameObject newMissionCanvas = Instantiate(Resources.Load("Prefabs/NewMissionCanvas")) as GameObject;    
                    
                    gm.missionsUnlocked.Add ("EliteFightClub");
                }
            }
            break;
		case "AboveTheSky":
            
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(2, 75, 1);
			
                // Steamworks
                SteamManager.Instance.achievementUnlocked("ach_AboveTheSky");
            }
            break;
        // The four missions unlocked above (BachelorsDelight, JonahStory, AttackOfTheTomatoes,
        // EliteFightClub) call addWardrobeItem on every clear. isRaid treats exactly these four
        // names as raids.
        case "BachelorsDelight":
        
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(5, 76, 1);
                WardrobeManager.Instance.addWardrobeItem(68);
            }
            break;
        case "JonahStory":
            
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(2, 77, 1);
                WardrobeManager.Instance.addWardrobeItem(112);
            }
            break;
        case "FreedomWar":
            break;        
        case "AttackOfTheTomatoes":
        
            if (count >= 1) {
                WardrobeManager.Instance.addWardrobeItem(89);
                AchievementsDatabase.Instance.achievementIncrement(2, 78, 1);
            }
            break;
        case "EliteFightClub":
        
            if (count >= 1) {
                AchievementsDatabase.Instance.achievementIncrement(4, 79, 1);
                WardrobeManager.Instance.addWardrobeItem(108);
            }
            break;
		}
    }

    /// <summary>
    /// Grants rewards when a collected item's total reaches an exact value. qty is the new total
    /// supplied by the caller, and every test uses ==, so a total that jumps past a threshold earns
    /// nothing. For example, item 95 going from 14 straight to 16 misses the reward at 15. Unlisted
    /// ids do nothing, and unlike checkKillCount no popup is shown.
    /// </summary>
    public void checkItemCount(int _id, int qty)
    {
        switch (_id)
        {
            case 95:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(72);
                }
                if (qty == 25)
                {
                    WardrobeManager.Instance.addWardrobeItem(62);
                }
            break;
            case 97:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(32);
                }
                break;
            case 145:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(46);
                }
                break;
            case 148:
                // Items 148, 152, 206, 251, 417 and 418 increment their achievement on every call,
                // whatever qty is. Their achievement therefore advances once per reported change,
                // not by the quantity gained.
                AchievementsDatabase.Instance.achievementIncrement(2, 57, 1);
                        
                if (qty == 25)
                {
                    WardrobeManager.Instance.addWardrobeItem(42);
                }
                break;
            case 152:
                AchievementsDatabase.Instance.achievementIncrement(2, 59, 1);
            
                if (qty == 50)
                {
                    WardrobeManager.Instance.addWardrobeItem(8);
                }
                break;
            case 153:
                if (qty == 50)
                {
                    WardrobeManager.Instance.addWardrobeItem(48);
                }
                break;
            case 205:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(52);
                }
                break;
            case 206:
                AchievementsDatabase.Instance.achievementIncrement(2, 89, 1);
                
                if (qty == 50)
                {
                    WardrobeManager.Instance.addWardrobeItem(58);
                }
                // Both of item 206's milestones are exact, so 50 and 99 must each arrive as the
                // reported total.
                if (qty == 99)
                {
                    WardrobeManager.Instance.addWardrobeItem(57);
                }
                break;
            case 207:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(50);
                }
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(56);
                }
                break;
            case 208:
                if (qty == 6)
                {
                    WardrobeManager.Instance.addWardrobeItem(55);
                }
                break;
            case 249:
                if (qty == 9)
                {
                    WardrobeManager.Instance.addWardrobeItem(77);
                }
                break;
            case 250:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(79);
                }
                break;
            case 251:
                AchievementsDatabase.Instance.achievementIncrement(0, 90, 1);
                if (qty == 50)
                {
                    WardrobeManager.Instance.addWardrobeItem(63);
                }
                break;
            case 252:
                if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(70);
                }
                break;
            case 286:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(103);
                }
                break;
            case 287:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(102);
                }
                break;
            case 410:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(123);
                }
                break;
            case 417:
                AchievementsDatabase.Instance.achievementIncrement(0, 92, 1);
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(86);
                }
                break;
            case 418:
                AchievementsDatabase.Instance.achievementIncrement(0, 93, 1);
                break;
            case 420:
                if (qty == 50)
                {
                    WardrobeManager.Instance.addWardrobeItem(99);
                }
                break;
        }
    }

    /// <summary>
    /// Shows only the popup and sound and adds no item. While p.xpLevel is below
    /// wardrobeUnlockLevel it does nothing.
    /// </summary>
    public void showWardrobeUnlock()
    {
        if (p.xpLevel >= wardrobeUnlockLevel)
        {
            // Resources.Load needs a prefab at Prefabs/NewOutfitCanvas under a Resources folder.
            // If none is found, Instantiate receives null and throws.
            GameObject newOutfitCanvas = Instantiate(Resources.Load("Prefabs/NewOutfitCanvas")) as GameObject;
            am.playSound("WardrobeUnlocked");
        }
    }

    /// <summary>
    /// Applies kill milestones for enemy type _id, where qty is the caller's running kill total for
    /// that type. Most rewards need qty to equal a threshold exactly, and they set showUnlock so
    /// one popup follows. A few use &gt;= and leave showUnlock alone, so addWardrobeItem is called
    /// again on every later kill, with no popup. Unlisted ids grant nothing and reach the popup
    /// check with showUnlock false.
    /// </summary>
    public void checkKillCount(int _id, int qty)
    {
        // if first kill of this enemy
        if (killCount.Count() > 0 & qty == 1)
        {
            // Runs whenever qty is 1 and the killCount list holds any entry at all; the list is
            // not indexed by _id here.
            AchievementsDatabase.Instance.achievementIncrement(0, 39, 1);
        }

        // Records whether any exact-threshold reward fired, so a single popup covers several items
        // granted in the same call.
        bool showUnlock = false;

        switch (_id)
        {
            // tomato
            case 0:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(9);
                    showUnlock = true;
                }                
                break;
            // tomato xmas 
            case 1:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(23);
                    showUnlock = true;
                }
                // From the 20th kill of enemy 1 on, every kill repeats this addWardrobeItem(130)
                // call, without setting showUnlock.
                if (qty >= 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(130);
                }
                break;
            //Reindeer
            case 2:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(34);
                    showUnlock = true;
                }

                if (qty >= 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(131);
                }
                break;
            // hell
            case 3:
                // Enemy 3 increments its achievement on every kill. It also repeats
                // addWardrobeItem(132) from the first kill on, while item 7 needs exactly 10
                // kills.
                AchievementsDatabase.Instance.achievementIncrement(0, 40, 1);
            
                if (qty >= 1)
                {
                    WardrobeManager.Instance.addWardrobeItem(132);
                }
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(7);
                    showUnlock = true;
                }
                break;
            // bb
            case 4:
                // Enemy 4 has milestones at 3 and 12. A single call can match only one of them, so
                // the order of the two tests does not matter.
                if (qty == 12)
                {
                    WardrobeManager.Instance.addWardrobeItem(24);
                    showUnlock = true;
                }
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(6);
                    showUnlock = true;
                }
                break;
            //  	LONG RIFLER
            case 5:        
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(10);
                    showUnlock = true;
                }
                if (qty == 9)
                {
                    WardrobeManager.Instance.addWardrobeItem(5);
                    showUnlock = true;
                }
                break;
            //  	ZOMBIE
            case 6:
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(37);
                    showUnlock = true;
                }
                if (qty == 9)
                {
                    WardrobeManager.Instance.addWardrobeItem(36);
                    showUnlock = true;
                }
                break;
            //  	raider soldier
            case 7:
                AchievementsDatabase.Instance.achievementIncrement(2, 56, 1);
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(38);
                    showUnlock = true;
                }
                break;
            //  	rooster thug
            case 8:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(35);
                    showUnlock = true;
                }
                if (qty == 4)
                {
                    WardrobeManager.Instance.addWardrobeItem(11);
                    showUnlock = true;
                }
                break;
            //	bachelor enemy
            case 9:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(12);
                    showUnlock = true;
                }
                break;
            //	street precher
            case 10:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(40);
                    showUnlock = true;
                }
                if (qty == 50)
                {
                    WardrobeManager.Instance.addWardrobeItem(41);
                    showUnlock = true;
                }
                break;
            //  	militia member
            case 11:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(13);
                    showUnlock = true;
                }
                break;
            //  	apocalypse wanderer
            case 13:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(3);
                    showUnlock = true;
                }
                break;

            //  	tomato soldier
            case 14:
                if (qty == 9)
                {
                    WardrobeManager.Instance.addWardrobeItem(25);
                    showUnlock = true;
                }
                break;
            //	dock worker
            case 15:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(14);
                    showUnlock = true;
                }
                break;
            //  	apocalypse survivor 
            case 16:

                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(26);
                    showUnlock = true;
                }
                break;
            //  	mystic andy
            case 19:
                if (qty == 4)
                {
                    WardrobeManager.Instance.addWardrobeItem(27);
                    showUnlock = true;
                }
                break;
            //  	thug with chainsaw 
            case 21:
                if (qty == 25)
                {
                    WardrobeManager.Instance.addWardrobeItem(15);
                    showUnlock = true;
                }
                break;
            //  	octopus guard
            case 24:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(43);
                    showUnlock = true;
                }
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(28);
                    showUnlock = true;
                }
                break;
            //  	ninja
            case 25:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(17);
                    showUnlock = true;
                }
                break;
            //  	apocalypse homeless guy
            case 26:

                AchievementsDatabase.Instance.achievementIncrement(2, 58, 1);
                
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(44);
                    showUnlock = true;
                }
                break;
            //  	mr sicks
            case 27:
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(45);
                    showUnlock = true;
                }
                break;
            //  	demon guard
            case 28:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(16);
                    showUnlock = true;
                }
                break;
            //  	tomato guy
            case 30:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(29);
                    showUnlock = true;
                }
                break;
            //  	tomato guard
            case 31:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(18);
                    showUnlock = true;
                }
                break;
            //  	knight of pigs
            case 32:
                if (qty == 40)
                {
                    WardrobeManager.Instance.addWardrobeItem(47);
                    showUnlock = true;
                }
                break;
            //  	bbq tomato
            case 38:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(19);
                    showUnlock = true;
                }
                break;
            //  	stained frank
            case 39:
                if (qty == 22)
                {
                    WardrobeManager.Instance.addWardrobeItem(21);
                    showUnlock = true;
                }
                break;
            //  	suicide bomber
            case 42:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(31);
                    showUnlock = true;
                }
                if (qty == 12)
                {
                    WardrobeManager.Instance.addWardrobeItem(20);
                    showUnlock = true;
                }
                break;
            //  	assault trooper
            case 43:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(30);
                    showUnlock = true;
                }
                break;
            //  	georgette
            case 45:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(22);
                    showUnlock = true;
                }
                break;
            //  	bondage mistress
            case 54:
                if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(54);
                    showUnlock = true;
                }
                break;
            //  	jacket tomato
            case 57:
                 if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(100);
                    showUnlock = true;
                }
                break;
            //  	mistic commando
            case 58:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(51);
                    showUnlock = true;
                }
                break;
            //  	nam givr
            case 60:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(59);
                    showUnlock = true;
                }
                break;
            //  	dead space tomato
            case 63:
                if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(60);
                    showUnlock = true;
                }
                break;
            //  	attacker tomato
            case 64:
                if (qty == 21)
                {
                    WardrobeManager.Instance.addWardrobeItem(66);
                    showUnlock = true;
                }
                break;
            //  	aaron
            case 65:
                if (qty == 6)
                {
                    WardrobeManager.Instance.addWardrobeItem(61);
                    showUnlock = true;
                }
                break;
            //  	 thug 
            case 66:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(73);
                    showUnlock = true;
                }
                break;
            //  	tomato punk
            case 67:   
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(74);
                    showUnlock = true;
                }
                break;
            //  	golden reindeer
            case 71:
                if (qty == 1)
                {
                    WardrobeManager.Instance.addWardrobeItem(67);
                    showUnlock = true;
                }
                break;
            //  	golden rooster
            case 72:
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(75);
                    showUnlock = true;
                }
                break;
            //  	bbq couple
            case 76:
               if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(78);
                    showUnlock = true;
                } 
                break;
            //  	coin guy
            case 78:
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(64);
                    showUnlock = true;
                }
                break;
            //  	GLUTTON
            case 80:
                if (qty == 12)
                {
                    WardrobeManager.Instance.addWardrobeItem(69);
                    showUnlock = true;
                }
                break;
            //	DARK KNIGHT
            case 81:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(71);
                    showUnlock = true;
                }
                break;
            //	BEAST TRAINER
            case 84:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(65);
                    showUnlock = true;
                }
                break;
            //	INFECTED TOMATO
             case 85:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(80);
                    showUnlock = true;
                }
                break;
            //	JESUS
            case 87:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(84);
                    showUnlock = true;
                }
                break;
            //	INFECTED TACO TOM
             case 90:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(101);
                    showUnlock = true;
                }
                break;
            //	TACO TOM BOSS
             case 91:
                AchievementsDatabase.Instance.achievementIncrement(2, 91, 1);
                break;
            //	ELITE FC MEMBER
            case 93:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(115);
                    showUnlock = true;
                }
                break;
            //	FC VETERAN
            case 95:
                if (qty == 8)
                {
                    WardrobeManager.Instance.addWardrobeItem(114);
                    showUnlock = true;
                }
                break;
            //	TACO TOM ARMORED
            case 97:
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(83);
                    showUnlock = true;
                }
                break;
            //	EXPLODER
            case 98:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(113);
                    showUnlock = true;
                }
                break;
            //	JHOVA
            case 99:
                if (qty == 30)
                {
                    WardrobeManager.Instance.addWardrobeItem(104);
                    showUnlock = true;
                }
                break;
            //	CITIZEN
             case 104:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(116);
                    showUnlock = true;
                }
                break;
            //	NOODLE SPOON
            case 105:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(85);
                    showUnlock = true;
                }
                break;
            //	VEGGIE CULTIST
            case 107:
                if (qty == 13)
                {
                    WardrobeManager.Instance.addWardrobeItem(87);
                    showUnlock = true;
                }
                break;
            //	GRANDWIDOW
            case 109:
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(105);
                    showUnlock = true;
                }
                break;
            //	GRANDPA
            case 113:
                if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(94);
                    showUnlock = true;
                }
                break;
            //	FC MAN
            case 120:
                if (qty == 10)
                {
                    WardrobeManager.Instance.addWardrobeItem(93);
                    showUnlock = true;
                }
                break;
            //	BIKER TOM BOSS
            case 121:
                if (qty == 6)
                {
                    WardrobeManager.Instance.addWardrobeItem(106);
                    showUnlock = true;
                }
                break;
            //	BIKER COUPLE
            case 123:
                // Enemy 123 grants two items on its second kill; showUnlock still yields a single
                // popup for both.
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(92);
                    showUnlock = true;
                    WardrobeManager.Instance.addWardrobeItem(122);
                    showUnlock = true;
                }
                break;
            //	COLONEL
            case 124:
                if (qty == 1)
                {
                    WardrobeManager.Instance.addWardrobeItem(121);
                    showUnlock = true;
                }
                break;
            //	FLIPPER
            case 125:
                if (qty == 5)
                {
                    WardrobeManager.Instance.addWardrobeItem(124);
                    showUnlock = true;
                }
                break;
            //	ROYAL FLUSH
            case 126:
                if (qty == 1)
                {
                    WardrobeManager.Instance.addWardrobeItem(95);
                    showUnlock = true;
                }
                break;
            //	DARK ELITE
            case 127:
                AchievementsDatabase.Instance.achievementIncrement(2, 94, 1);
                break;
            //	MUTANT
            case 128:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(97);
                    showUnlock = true;
                }
                break;
            //	NURSE
            case 130:
                if (qty == 15)
                {
                    WardrobeManager.Instance.addWardrobeItem(127);
                    showUnlock = true;
                }
                break;
            //	ROOSTER CROWNED
            case 131:
                if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(98);
                    showUnlock = true;
                }
                break;
            //	CHICKEN SQUARED
            case 137:
                if (qty == 12)
                {
                    WardrobeManager.Instance.addWardrobeItem(109);
                    showUnlock = true;
                }
                break;
            //	MEATFACE
            case 138:
                if (qty == 12)
                {
                    WardrobeManager.Instance.addWardrobeItem(110);
                    showUnlock = true;
                }
                break;
            //	WARDEN FIZZ
            case 140:
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(128);
                    showUnlock = true;
                }
                break;
            //	LEECH LORE
            case 141:
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(129);
                    showUnlock = true;
                }
                break;
            //	ROYGEORGE
            case 146:
                if (qty == 6)
                {
                    WardrobeManager.Instance.addWardrobeItem(81);
                    showUnlock = true;
                }
                break;
            //	EXPLOSIVE 2
             case 147:
                if (qty == 12)
                {
                    WardrobeManager.Instance.addWardrobeItem(82);
                    showUnlock = true;
                }
                break;
            //	ETERNAL
            case 150:
                if (qty == 7)
                {
                    WardrobeManager.Instance.addWardrobeItem(111);
                    showUnlock = true;
                }
                break;
            //	REBEL
            case 152:
                if (qty == 9)
                {
                    WardrobeManager.Instance.addWardrobeItem(88);
                    showUnlock = true;
                }
                break;
            //	TWIN
            case 159:
                if (qty == 18)
                {
                    WardrobeManager.Instance.addWardrobeItem(91);
                    showUnlock = true;
                }
                break;
            //	TRIPLET
            case 160:
                // Both tests check for 2, so the second kill of enemy 160 adds items 119 and 90 in
                // the same call.
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(119);
                    showUnlock = true;
                }
                
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(90);
                    showUnlock = true;
                }
                break;
            //	SUPER TWIN
            case 161:
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(120);
                    showUnlock = true;
                }
                break;
            //	GARRISON
            case 165:
                if (qty == 20)
                {
                    WardrobeManager.Instance.addWardrobeItem(96);
                    showUnlock = true;
                }
                break;
            //	CRAB GRAPHIC
            case 170:
                if (qty == 2)
                {
                    WardrobeManager.Instance.addWardrobeItem(125);
                    showUnlock = true;
                }
                break;
            //	GRIZZLY GRAPHIC
            case 171:
                if (qty == 1)
                {
                    WardrobeManager.Instance.addWardrobeItem(107);
                    showUnlock = true;
                }
               
                if (qty == 3)
                {
                    WardrobeManager.Instance.addWardrobeItem(126);
                    showUnlock = true;
                }
                break;
            //	FIRESOUL
            case 172:
                if (qty == 25)
                {
                    WardrobeManager.Instance.addWardrobeItem(117);
                    showUnlock = true;
                }
                break;
        }

        // if unlocked outfits are locked since level requirment is not met 
        if (p.xpLevel < wardrobeUnlockLevel)
        {
            // This only silences the announcement. The addWardrobeItem calls above have already
            // been made.
            showUnlock = false;
        }
        
        if (showUnlock) {
            // Example: enemy 0 at qty 15 with p.xpLevel below wardrobeUnlockLevel adds item 9 but
            // shows no canvas and plays no sound. At or above that level, the NewOutfitCanvas and
            // the WardrobeUnlocked sound follow.
            GameObject newOutfitCanvas = Instantiate(Resources.Load("Prefabs/NewOutfitCanvas")) as GameObject;    
            am.playSound("WardrobeUnlocked");
        }
    }

    /// <summary>
    /// A public coroutine, so it only runs if the caller passes it to StartCoroutine. The delay
    /// counts scaled time, so a 1 s delay during slow motion at time scale 0.5 takes about 2 real
    /// seconds.
    /// </summary>
    public IEnumerator delayedPlaySound(float delay, string s) {
        yield return new WaitForSeconds(delay);

        am.playSound(s);
    }

    /// <summary>
    /// Hides the resource and player canvases by alpha only, leaving their interactable and raycast
    /// settings as they were. It then makes the pet-drone canvas visible, interactable and
    /// raycast-blocking. All three tagged objects must exist and carry a CanvasGroup.
    /// </summary>
    private void isolatePetDroneCanvas() {
        
        CanvasGroup resourceCanvas = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<CanvasGroup>();
        CanvasGroup playerCanvas = GameObject.FindGameObjectWithTag("PlayerCanvas").GetComponent<CanvasGroup>();
        CanvasGroup petDroneCanvas = GameObject.FindGameObjectWithTag("PetDroneCanvas").GetComponent<CanvasGroup>();

        resourceCanvas.alpha = 0.0f;
        playerCanvas.alpha = 0.0f;
        petDroneCanvas.alpha = 1.0f;
        petDroneCanvas.interactable = true;
        petDroneCanvas.blocksRaycasts = true;        
    }

    /// <summary>
    /// Reverses playPetDroneEvent: it releases input, restores both HUD canvases, hides and
    /// disables the pet-drone canvas, and returns to the main camera. isPetDroneEvent is left as it
    /// is, so while that flag stays true the event plays again on the next Resources load.
    /// </summary>
    public void closePetDroneCanvas() {
        
        isInputLocked = false;
                
        CanvasGroup resourceCanvas = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<CanvasGroup>();
        CanvasGroup playerCanvas = GameObject.FindGameObjectWithTag("PlayerCanvas").GetComponent<CanvasGroup>();
        CanvasGroup petDroneCanvas = GameObject.FindGameObjectWithTag("PetDroneCanvas").GetComponent<CanvasGroup>();

        resourceCanvas.alpha = 1.0f;
        playerCanvas.alpha = 1.0f;
        petDroneCanvas.alpha = 0.0f;
        petDroneCanvas.interactable = false;
        petDroneCanvas.blocksRaycasts = false;
        
        setCameraMain();
    }
    
    /// <summary>
    /// Finds both cameras by exact object name. This has to run again after each load, because each
    /// scene brings new camera objects.
    /// </summary>
    private void setCameraReferences() {
    
        GameObject mainGO = GameObject.Find("Main Camera");
        GameObject blurGO = GameObject.Find("BlurCamera");

        main = mainGO.GetComponent<Camera>();
        mainAL = mainGO.GetComponent<AudioListener>();

        blur = blurGO.GetComponent<Camera>();
        blurAL = blurGO.GetComponent<AudioListener>();
    }

    /// <summary>
    /// Switches rendering and audio to the blur camera. The listeners switch along with the
    /// cameras, so only one AudioListener is enabled at a time, as Unity expects.
    /// </summary>
    private void setCameraBlur() {

        main.enabled = false;
        mainAL.enabled = false;
        blur.enabled = true;
        blurAL.enabled = true;        
    }
    
    private void setCameraMain() {

        main.enabled = true;
        mainAL.enabled = true;
        blur.enabled = false;
        blurAL.enabled = false;        
    }
    
    /// <summary>
    /// Unity calls this on the persistent object after each scene load. It first releases input
    /// and, for any scene other than the two main menus, resets per-battle state. It then applies
    /// independent per-scene blocks chosen by Application.loadedLevelName. So MissionSelection,
    /// BlackMarket, Wardrobe and the other screens also run the reset branch.
    /// </summary>
    private void OnLevelWasLoaded() {
        
        if (isInputLocked) {
            isInputLocked = false;
        }
        
        if ((Application.loadedLevelName == "MainMenu") || (Application.loadedLevelName == "MainMenuNewGame")) {
            
            // Only this menu branch tests p for destruction. The other branches use p, pac and am
            // directly and need them alive.
            if (p) {
                p.togglePlayerCanvasVisible(false);
                p.togglePlayerVisible(false);
            }
        } else {
            
            // Clears egg mode, reflection, the dying flag, the wave text and the chainsaw sound,
            // so nothing from the last battle leaks into the new scene. The Battle block below
            // then re-enables what its mission needs.
            pac.isEgg = false;
            pac.setReflection(false);

            p.isDying = false;
            
            wavesRemaining.text = string.Empty;
            
            am.deactivateChainsawSound();
        }

        if (Application.loadedLevelName == "MissionSelection") {
            p.togglePlayerLifebar(true);
            p.togglePlayerCanvasVisible(false);
            p.togglePlayerVisible(false);
        }
        
        if (Application.loadedLevelName == "BlackMarket") {
            
            p.togglePlayerLifebar(true);
            p.togglePlayerCanvasVisible(true);
            p.togglePlayerVisible(false);
            p.toggleHPObj(false);
        }
        
        if (Application.loadedLevelName == "Wardrobe") {
            p.togglePlayerLifebar(true);
            p.togglePlayerCanvasVisible(false);
            p.togglePlayerVisible(false);
        }
        
        if (Application.loadedLevelName == "Reward") {
            p.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            p.togglePlayerCanvasVisible(false);
            p.togglePlayerVisible(false);
            
            // Exactly one of the two sounds plays, chosen by the isDefeat value left by the
            // battle.
            if (isDefeat) {
                am.playSound("Defeat");
            }
            if (!isDefeat) {
                am.playSound("Victory");
            }
        }
        
        if (Application.loadedLevelName == "Upgrades") {
            p.togglePlayerCanvasVisible(false);
            p.togglePlayerVisible(false);
        }
        
        if (Application.loadedLevelName == "RoosterTales") {
            p.togglePlayerCanvasVisible(false);
            p.togglePlayerVisible(false);
        }
        
        if (Application.loadedLevelName == "BossRaids") {
            p.togglePlayerCanvasVisible(false);
            p.togglePlayerVisible(false);
        }
        
        if (Application.loadedLevelName == "Resources") {

            // Outside cheat builds the admin canvas is hidden. GameObject.Find returns null if no
            // active AdminCanvas exists, and SetActive would then throw.
            if (!Utilities.isCheatBuild) {
                GameObject gopCanvasHolder = GameObject.Find("AdminCanvas");
                gopCanvasHolder.SetActive(false);
            }

            p.setFacing(1);

            p.transform.localRotation = Quaternion.Euler(0, 0, 0);
            p.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            
            // References must be refreshed before setCameraMain, because the cameras seen on the
            // previous visit were destroyed with their scene.
            setCameraReferences();
            setCameraMain();
            
            // Each owned-item display is deactivated when its quantity is 0. The scene reloads
            // fresh each visit, so every object starts active again and is rechecked.
            if (p.boombox == 0) {
				GameObject.FindGameObjectWithTag("BoomBox").SetActive(false);
            }
			
			if (p.soulCrusherQTY == 0) {
                SoulCrusher.Instance.gameObject.SetActive(false);
            }
			
			if (p.threeMonkeysQTY == 0) {
                ThreeMonkeys.Instance.gameObject.SetActive(false);
            }
			
			if (p.soulFightersQTY == 0) {
                GameObject.FindGameObjectWithTag("SoulFighters").SetActive(false);
            }
            
            // A facing of 0 is treated as needing a reset: the player is turned right and put into
            // the looping fists_idle animation.
            if (p.facing == 0) {

                p.setFacingRight();
                pac.isLoop(true);
                pac.setAnimation("fists_idle");
            }

            p.togglePlayerLifebar(false);
            
            p.xpBar.SetActive(true);
            p.playerLevel.SetActive(true);
            
            p.togglePlayerCanvasVisible(true);
            
            p.SoulIcon.SetActive(false);
            p.soulsText.enabled = false;

            p.WaveDisplay.SetActive(false);
            
            p.togglePlayerVisible(true);
            
            pac.checkEgg();
            pac.emptyHands();

            // Events are checked last, after the hub's cameras, HUD and player have been set up,
            // since the pet-drone event uses the cached cameras.
            checkGameEvents();
        }

        // Restores full health, then applies mission-specific visuals: PrisonBreak turns
        // reflection on, and Origins sets egg mode and silences the chainsaw sound. After that the
        // battle HUD (lifebar, souls and wave display) is turned on.
        if (Application.loadedLevelName == "Battle") {
        
            p.fullHealth();
            
            if (currentMission == "PrisonBreak") {
                pac.setReflection(true);
            }
            
            if (currentMission == "Origins") {
                pac.isEgg = true;
                am.deactivateChainsawSound();
            }
            
            p.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            
            p.togglePlayerLifebar(true);

            p.togglePlayerCanvasVisible(true);
            
            p.SoulIcon.SetActive(true);
            p.soulsText.enabled = true;
            
            p.WaveDisplay.SetActive(true);            
            
            p.togglePlayerVisible(true);
            
            pac.checkEgg();

            p.toggleHPObj(true);

            // Weapon data is read from idb.items at weaponSlot.ID, so that ID must be a valid
            // index into the item list.
            if (p.hasWeapon) {
                p.defaultStance = idb.items[p.weaponSlot.ID].equipmentType;
                // A weapon with no stance of its own is used with fists, as at Player.Start.
                if (p.defaultStance == string.Empty)
                    p.defaultStance = "fists";
                // The attachment name defaults to the item's name and is replaced whenever
                // attachmentNameOverride differs from the empty string. A null override counts as
                // different and would replace it with null.
                string attachmentAnimName = idb.items[p.weaponSlot.ID].name;
                if (idb.items[p.weaponSlot.ID].attachmentNameOverride != string.Empty) {
                    attachmentAnimName = idb.items[p.weaponSlot.ID].attachmentNameOverride;
                }
                // The same name goes into both attachment arguments. The stance passed is the
                // item's raw equipmentType, not the fists fallback stored in defaultStance.
                pac.setWeapon(attachmentAnimName, attachmentAnimName, idb.items[p.weaponSlot.ID].equipmentType);
            }
        }
    }
    
    /// <summary>
    /// Plays the SlowMotion sound, then hands off to the coroutine. motionSpeed becomes
    /// Time.timeScale directly, so 0.3 means 30% speed.
    /// </summary>
    public void callSlowMotion(float slowMotionDuration, float motionSpeed) {
        
        am.playSound("SlowMotion");   
        
        StartCoroutine (slowMotion (slowMotionDuration, motionSpeed));
    }
    
    /// <summary>
    /// WaitForSeconds counts scaled time, so the real length is duration divided by speed: 1 s at
    /// 0.25 lasts about 4 real seconds. A speed of 0 stops scaled time, so the wait would never
    /// end. Overlapping calls are not tracked, and the first to finish sets the time scale back to
    /// 1.
    /// </summary>
    private IEnumerator slowMotion(float _slowMotionDuration, float _motionSpeed) {
        
        Time.timeScale = _motionSpeed;
        yield return new WaitForSeconds(_slowMotionDuration);
        Time.timeScale = 1.0f;
    }

    /// <summary>
    /// A fixed shake lasting 0.75 s with offsets of up to 0.2 world units on x and y.
    /// </summary>
    public void callCameraShake() {
       StartCoroutine(cameraShake (0.75f, 0.2f)); 
    }

    /// <summary>
    /// Plays at most one event per call, in a fixed priority: pet drone, chest level, replay
    /// battle, then the tutorial chain from its last step back to its first. Each chain step needs
    /// the previous step's name in messageSeen, and checking later steps first limits each call to
    /// one step of progress. Example: with messageSeen empty, only FirstBattle plays, and the next
    /// Resources load then plays FirstPot.
    /// </summary>
    private void checkGameEvents() {
        // Set by whichever check fires first. Every later condition includes !playEvent, so
        // nothing else plays in the same call.
        bool playEvent = false;
        
        // isPetDroneEvent is not cleared here, so while it stays true it preempts every other
        // event on each Resources load.
        if (isPetDroneEvent & !playEvent) {
            playEvent = true;
            playPetDroneEvent();
        }
        
        // The chest-level message is checked ahead of the tutorial chain, so on the visit where it
        // plays, the next tutorial step waits one more visit.
        if (!messageSeen.Contains("ChestLevel") & p.chestLevel > 0 & !playEvent) {
            playEvent = true;
            playChestLevelEvent();
            messageSeen.Add("ChestLevel");
        }

        // ReplayBattle needs FirstUpgrade already recorded and gm.currentMission equal to
        // StreetRiot at the time of this Resources load.
        if (!messageSeen.Contains("ReplayBattle") & messageSeen.Contains("FirstUpgrade") & gm.currentMission == "StreetRiot" & !playEvent) {
            playEvent = true;
            playReplayBattleEvent();
            messageSeen.Add("ReplayBattle");
        }
        
        // FirstUpgrade is recorded even when its message is skipped because the player already
        // owns an upgrade. playEvent then stays false, but every earlier step is already in
        // messageSeen, so nothing else plays in that call.
        if (!messageSeen.Contains("FirstUpgrade") & messageSeen.Contains("FirstChest") & !playEvent) {
            
            messageSeen.Add("FirstUpgrade");

            if (gm.battleUpgrades.Count() == 0 & gm.resourceUpgrades.Count() == 0) {
                playEvent = true;
                playFirstUpgrade();                
            }
        }
        
        // FirstChest waits until the player holds at least 50 souls. With 49, the chain pauses at
        // this step on each visit.
        if (!messageSeen.Contains("FirstChest") & messageSeen.Contains("FirstPot") & p.souls >= 50 & !playEvent) {
            playEvent = true;
            playFirstChestEvent();
            messageSeen.Add("FirstChest");
        }
        
        if (!messageSeen.Contains("FirstPot") & messageSeen.Contains("FirstBattle") & !playEvent) {
            playEvent = true;
            playFirstPotEvent();
            messageSeen.Add("FirstPot");
        }
        
        if (!messageSeen.Contains("FirstBattle") & !playEvent) {
            playEvent = true;
            playFirstBattleEvent();
            messageSeen.Add("FirstBattle");
        }
    }

    /// <summary>
    /// Locks input, shows the pet-drone canvas alone and moves rendering and audio to the blur
    /// camera; closePetDroneCanvas undoes all three. The camera swap relies on setCameraReferences,
    /// which the Resources load runs before checkGameEvents.
    /// </summary>
    public void playPetDroneEvent() {
        isInputLocked = true;
        isolatePetDroneCanvas();
        setCameraBlur();

        switch (GameInputManager.targetInput) {
            case GameInputManager.TargetControlInput.KeyboardAndMouse:
                break;

            case GameInputManager.TargetControlInput.KeyboardOnly:
                break;

            case GameInputManager.TargetControlInput.MouseOnly:
                break;

            case GameInputManager.TargetControlInput.HTC_Vive:
                break;

            case GameInputManager.TargetControlInput.OpenVR:
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Each tutorial method instantiates its own prefab from Resources and writes its message into
    /// the first Text found among that prefab's children. The canvas instance is not stored here.
    /// </summary>
    public void playFirstBattleEvent() {
        isInputLocked = true;
        
        GameObject eventCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialCanvas_FirstBattle"));
        Text uiText = eventCanvas.GetComponentInChildren<Text>();
        
        uiText.text = "I want to fight. Take me to fight!";
    }

    /// <summary>
    /// This prefab's text is left as authored in the prefab.
    /// </summary>
    public void playReplayBattleEvent() {
        isInputLocked = true;

        GameObject eventCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialCanvas_ReplayBattle"));
        Text uiText = eventCanvas.GetComponentInChildren<Text>();
    }

    /// <summary>
    /// Unlike the other tutorial events, this one does not set isInputLocked.
    /// </summary>
    public void playChestLevelEvent() {
        GameObject eventCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialCanvas_ChestLevel"));
        Text uiText = eventCanvas.GetComponentInChildren<Text>();
        
        uiText.text = "Congrats! You bought a new chest. Try pressing the red arrow!";
    }

    public void playFirstUpgrade() {
        isInputLocked = true;
        
        GameObject eventCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialCanvas_FirstUpgrade"));
        Text uiText = eventCanvas.GetComponentInChildren<Text>();
        
        uiText.text = "Time for an Upgrade! Check here to see what's available.";
    }

    public void playFirstPotEvent() {
        isInputLocked = true;
        
        GameObject eventCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialCanvas_FirstPot"));
        Text uiText = eventCanvas.GetComponentInChildren<Text>();
        
        uiText.text = "Attack the pot to earn souls!";
    }

    public void playFirstChestEvent() {
        isInputLocked = true;
        
        GameObject eventCanvas = (GameObject)Instantiate(Resources.Load("Prefabs/TutorialCanvas_FirstChest"));
        Text uiText = eventCanvas.GetComponentInChildren<Text>();
        
        uiText.text = "What's in the mysterious treasure chest? Attack to see...";
    }

    /// <summary>
    /// Picks the transform to move: Camera.main by default, replaced in Battle by a named camera
    /// for DeepBelow, Origins or OctoPort. Those named objects must exist, since GetComponent on a
    /// null Find result throws.
    /// </summary>
    private IEnumerator cameraShake(float duration, float magnitude) {
        mainCam = Camera.main.GetComponent<Transform>();
        
        if (Application.loadedLevelName == "Battle" & currentMission == "DeepBelow") {
            mainCam = GameObject.Find("UnderwaterCam").GetComponent<Transform>();    
        }
        
        if (Application.loadedLevelName == "Battle" & currentMission == "Origins") {
            mainCam = GameObject.Find("OriginsCam").GetComponent<Transform>();    
        }
        
        if (Application.loadedLevelName == "Battle" & currentMission == "OctoPort") {
            mainCam = GameObject.Find("DockCam").GetComponent<Transform>();    
        }

        float elapsed = 0.0f;
        float lastX = 0.0f, lastY = 0.0f;

        while (elapsed < duration)
        {
            elapsed += Time.deltaTime;          

            float percentComplete = elapsed / duration;         
            // damper stays 1 for the first three quarters of the shake, then falls linearly to 0.
            // At percentComplete 0.5 it is 1, at 0.875 it is 0.5, and at 1 it is 0. For
            // callCameraShake's 0.75 s, that means full strength until about 0.56 s.
            float damper = 1.0f - Mathf.Clamp(4.0f * percentComplete - 3.0f, 0.0f, 1.0f);

            // map value to [-1, 1]
            float x = Random.value * 2.0f - 1.0f;
            float y = Random.value * 2.0f - 1.0f;
            // Each axis offset lies within plus or minus magnitude times damper; from
            // callCameraShake that is ±0.2 at full strength.
            x *= magnitude * damper;
            y *= magnitude * damper;

            // Each frame's offset replaces this shake's previous one, and the last is 0, so the
            // camera ends where it started, even when shakes overlap.
            mainCam.position = new Vector3(mainCam.position.x - lastX + x, mainCam.position.y - lastY + y, mainCam.position.z);
            lastX = x;
            lastY = y;

            // Yielding null waits one frame, so the shake advances once per rendered frame using
            // Time.deltaTime as its step.
            yield return null;
        }
    }

    /// <summary>
    /// Returns true only for the four missions that checkMapCount unlocks; any other value,
    /// including null, gives false.
    /// </summary>
    public bool isRaid() {
        bool yesOrNo = false;

        if (currentMission == "BachelorsDelight") {
            yesOrNo = true;    
        }

        if (currentMission == "AttackOfTheTomatoes") {
            yesOrNo = true;
        }

        if (currentMission == "EliteFightClub") {
            yesOrNo = true;
        }

        if (currentMission == "JonahStory") {
            yesOrNo = true;
        }

        return yesOrNo;
    }

    /// <summary>
    /// Runs its full sequence only once per install: once the PlayerPrefs key is set, later
    /// launches exit at the first check. It windows the game at 1280x720, reads the display, forces
    /// fullscreen at 1280x720 and then switches to the best mode found. Each yield gives
    /// Screen.SetResolution a frame to take effect before the next step.
    /// </summary>
    IEnumerator FixResolution()
    {
        if (PlayerPrefs.HasKey("Resolution Fixed"))
        {
            yield break;
        }
        Screen.SetResolution(1280, 720, false);

        // Wait a frame so the previous call has time to take effect
        yield return 0;

        // Now that we are windowed at 1280x720, we can get the max
        // resolution we can do at that aspect ratio
        Resolution current = Screen.currentResolution;
        Resolution[] resolutions = Screen.resolutions;
        Resolution bestResolution = current;
        bool hasBest = false;
        // The resolution scan keeps the largest mode by area, and of two the same size the one
        // with the higher refresh rate.
        for (int i = 0; i < resolutions.Length; i++)
        {
            var r = resolutions[i];
            // Modes larger in either dimension, or with a higher refresh rate, than current are
            // skipped, so the choice never exceeds what current reports. Example: current is
            // 1920x1080 at 60 Hz and the modes are 1280x720@60, 1920x1080@60 and 1920x1080@144.
            // The 144 Hz mode is skipped and 1920x1080@60 wins on area.
            if (r.width > current.width || r.height > current.height || r.refreshRate > current.refreshRate)
            {
                continue;
            }
            if (!hasBest || r.width * r.height > bestResolution.width * bestResolution.height || (r.width * r.height == bestResolution.width * bestResolution.height && r.refreshRate > bestResolution.refreshRate))
            {
                hasBest = true;
                bestResolution = r;
            }
        }

        // Go to full-screen at 1280x720, this will clear out any bad settings that might be there
        Screen.SetResolution(1280, 720, true);

        // Wait a frame so the previous call has time to take effect
        yield return 0;

        // Set the highest resolution we know we can do, or the current one if none was found
        if (hasBest)
        {
            Screen.SetResolution(bestResolution.width, bestResolution.height, true, bestResolution.refreshRate);
        }
        else
        {
            Screen.SetResolution(current.width, current.height, true);
        }

        // Written only after the final SetResolution call. If the app closes while the coroutine
        // is still running, the key is never set and the whole sequence runs again on the next
        // launch.
        PlayerPrefs.SetInt("Resolution Fixed", 1);
    }
}
