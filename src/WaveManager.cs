/*
 * Prepares the chosen mission's stage and starts its wave battle. Start gathers scene references
 * (player, wave-remaining text, audio manager, game manager) and then calls loadEnvironment. That
 * method reads gm.currentMission, activates the matching environment object, and moves the player,
 * the floor plane and the lane spawn and walk points to fit that stage. Start then resets the wave
 * counter to 1 and fills a per-mission wave cap table. startBattle later clears the session
 * rewards and hands the current wave and mission to loadWave.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using Rewired;

public partial class WaveManager : MonoBehaviour {

	private int randWave;

    //environments

    public Camera mainCam;
    /// <summary>
    /// Deactivated outright, not just disabled, in Origins and RoyalCasino.
    /// </summary>
    public GameObject mainCamObj;
    public AudioListener mainCamAudioListener;

    public GameObject originsExplosionFore;
    public GameObject originsExplosionBack;

	public GameObject envBachDelight;
	public GameObject envFightClub;
	public GameObject envRiot;
	public GameObject envBus;
    public GameObject envDocks;
	public GameObject envDeepBelow;
    public GameObject envSuicideBorderline;
    public GameObject envOrigins;
    public GameObject envJonahStory;
    public GameObject envAttackOfTheTomatoes;
    public GameObject envEliteFightClub;
    public GameObject envPrisonBreak;
    public GameObject envRoyalCasino;
    public GameObject envAboveTheSky;
    /// <summary>
    /// In AboveTheSky the player and the right walk points are parented to this object, so they
    /// move with it.
    /// </summary>
    public GameObject aboveTheSkyWing;
    public GameObject envTheFirstSiege;
    public GameObject envTheFirstSiegeHard;


	//ENEMY LANE SPAWN POINTS
	public GameObject epL1;
	public GameObject epL2;
	public GameObject epR1;
	public GameObject epR2;
	public GameObject epC1;
	public GameObject epC2;
	//WALKING LANE SPAWN POINTS
	public GameObject wpL1;
	public GameObject wpL2;
	public GameObject wpR1;
	public GameObject wpR2;
	public GameObject wpC1;
	public GameObject wpC2;

	private GameObject enemyL1;
	private GameObject enemyL2;
	private GameObject enemyR1;
	private GameObject enemyR2;
	private GameObject enemyC1;
	private GameObject enemyC2;

	public Wave w = new Wave();

	private List<GameObject> spawnedEnemies = new List<GameObject> ();

	private GameManager gm;
	private AudioManager am;
    //OTHER
    private Text waveRemain;
    private Player p;
    private Animator animWaveText;
	private Text txtWaveName;
	private Text txtWaveBoss;
    private Text txtWaveNumber;
    private static Dictionary<string, int> hr;
	/// <summary>
	/// Keyed by mission name, matching the strings compared in loadEnvironment. Dictionary.Add
	/// throws on a repeated key, so each mission may appear only once.
	/// </summary>
	private Dictionary<string, int> maxWaves = new Dictionary<string, int>();

	
	// Use this for initialization
	void Start () {
		// These lookups must finish before loadEnvironment, which uses p, am and gm straight away.
		// If any tagged object is missing, GetComponent is called on null and Start throws.
		p = GameObject.FindGameObjectWithTag ("Player").GetComponent<Player> ();
        waveRemain = GameObject.FindGameObjectWithTag ("WavesRemainText").GetComponent<Text> ();
		am = GameObject.FindGameObjectWithTag ("AudioManager").GetComponent<AudioManager> ();
		gm = GameObject.Find ("GameManager").GetComponent<GameManager> ();

		loadEnvironment ();
		// Set after loadEnvironment and before the cap table is filled, so the first battle starts
		// at wave 1.
		gm.currentWave = 1;
		maxWaves.Add ("FightClub", 20);
		maxWaves.Add ("GrandChase", 20);
		maxWaves.Add ("StreetRiot", 20);
		maxWaves.Add ("OctoPort", 30);
		maxWaves.Add ("DeepBelow", 30);
		maxWaves.Add ("SuicideBorderline", 30);
		maxWaves.Add ("Origins", 20);
		maxWaves.Add ("PrisonBreak", 30);
		maxWaves.Add ("BachelorsDelight", 20);
		maxWaves.Add ("RoyalCasino", 40);
		maxWaves.Add ("AboveTheSky", 40);
		maxWaves.Add ("JonahStory", 10);
		maxWaves.Add ("AttackOfTheTomatoes", 20);
		maxWaves.Add ("EliteFightClub", 20);
        maxWaves.Add("TheFirstSiege", 40);
        // 999999 leaves the hard siege practically without a wave limit.
        maxWaves.Add("TheFirstSiegeHard", 999999);
    }
	
    /// <summary>
    /// Zeroes the session's XP, souls and inventory gains before the first wave, so totals from an
    /// earlier run do not carry over. It then loads the current wave for the current mission and
    /// calls callNextWaveCanvas with 1.
    /// </summary>
    public void startBattle()
    {
        gm.xpEarnedInSession = 0f;
        gm.soulsEarnedInSession = 0f;
        gm.invEarnedInSession.Clear();
        loadWave(gm.currentWave, gm.currentMission);
        callNextWaveCanvas(1);
    }

	/// <summary>
	/// The mission checks are separate ifs, not else-ifs. Since currentMission holds one string, at
	/// most one block runs, and an unknown name leaves every environment inactive with only the
	/// facing and rotation reset applied. Many moves add offsets to the current position, so
	/// calling this a second time would shift those points again.
	/// </summary>
	void loadEnvironment(){
        GameObject plane = GameObject.Find("Plane");

        // The default facing and zero rotation come first so that a mission block, such as
        // TheFirstSiege, can override them.
        p.setFacing(1);
        p.transform.localRotation =  Quaternion.Euler(0,0,0);

		if (gm.currentMission == "BachelorsDelight") {
			envBachDelight.SetActive (true);

            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            am.playSound ("Motorcycle");
		}
        if (gm.currentMission == "JonahStory")
        {
            envJonahStory.SetActive(true);

            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            p.transform.localScale = new Vector3(.8f, .8f, .8f);

            // The player is raised by 1.5. Every L and R point is raised by 1.5 as well, except
            // epL1, which goes up only 1, and the C points stay where they are.
            p.transform.position = new Vector3(p.transform.position.x, p.transform.position.y + 1.5f, p.transform.position.z +0);
            //WARNING UP ENEMY SPAWNS BY 1, PUT INTO CONSIDERATION ON OTHER WAVE SPAWN MISSIONS
            epL1.transform.position = new Vector3(epL1.transform.position.x + 0, epL1.transform.position.y + 1, epL1.transform.position.z);
            epL2.transform.position = new Vector3(epL2.transform.position.x + 0, epL2.transform.position.y + 1.5f, epL2.transform.position.z);
            epR1.transform.position = new Vector3(epR1.transform.position.x + 0, epR1.transform.position.y + 1.5f, epR1.transform.position.z);
            epR2.transform.position = new Vector3(epR2.transform.position.x + 0, epR2.transform.position.y + 1.5f, epR2.transform.position.z);
            wpL1.transform.position = new Vector3(wpL1.transform.position.x + 0, wpL1.transform.position.y + 1.5f, wpL1.transform.position.z);
            wpL2.transform.position = new Vector3(wpL2.transform.position.x + 0, wpL2.transform.position.y + 1.5f, wpL2.transform.position.z);
            wpR1.transform.position = new Vector3(wpR1.transform.position.x + 0, wpR1.transform.position.y + 1.5f, wpR1.transform.position.z);
            wpR2.transform.position = new Vector3(wpR2.transform.position.x + 0, wpR2.transform.position.y + 1.5f, wpR2.transform.position.z);
            am.playSound("Motorcycle");
        }
        if (gm.currentMission == "FightClub") {
            envFightClub.SetActive(true);

            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            am.playSound ("Motorcycle");
		}
        if (gm.currentMission == "StreetRiot") {
			envRiot.SetActive (true);
            //DONT TURN OFF THIS SO THAT YOU HAVE THE CINEMATIC VIEW
            am.playSound ("Motorcycle");
		} 
		if (gm.currentMission == "GrandChase") {
			envBus.SetActive (true);
			// The absolute heights keep the layers in a fixed order: plane at 6.25, spawn and walk
			// points at 6.75, and the player at 7, which is 0.75 above the lanes.
			p.transform.position = new Vector3(p.transform.position.x, 7f, p.transform.position.z);
			plane.transform.position = new Vector3 (plane.transform.position.x, 6.25f, plane.transform.position.z);
			epL1.transform.position = new Vector3 (epL1.transform.position.x, 6.75f, epL1.transform.position.z);
			epL2.transform.position = new Vector3 (epL2.transform.position.x, 6.75f, epL2.transform.position.z);
			epR1.transform.position = new Vector3 (epR1.transform.position.x, 6.75f, epR1.transform.position.z);
			epR2.transform.position = new Vector3 (epR2.transform.position.x, 6.75f, epR2.transform.position.z);
			wpL1.transform.position = new Vector3 (wpL1.transform.position.x, 6.75f, wpL1.transform.position.z);
			wpL2.transform.position = new Vector3 (wpL2.transform.position.x, 6.75f, wpL2.transform.position.z);
			wpR1.transform.position = new Vector3 (wpR1.transform.position.x, 6.75f, wpR1.transform.position.z);
			wpR2.transform.position = new Vector3 (wpR2.transform.position.x, 6.75f, wpR2.transform.position.z);
            am.playSound ("Motorcycle");
        }
		if (gm.currentMission == "OctoPort") {
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;
            envDocks.SetActive (true);
			plane.transform.position = new Vector3(plane.transform.position.x, 2.6f, plane.transform.position.z);
            am.playSound ("Motorcycle");
		}
        if (gm.currentMission == "DeepBelow") {
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            envDeepBelow.SetActive (true);

			plane.transform.position = new Vector3 (plane.transform.position.x, plane.transform.position.y + 1, plane.transform.position.z);
		}
        if (gm.currentMission == "SuicideBorderline")
        {
            envSuicideBorderline.SetActive(true);
            p.transform.localScale = new Vector3(.5f, .5f, .5f);
            p.transform.position = new Vector3(p.transform.position.x, 4, p.transform.position.z);
            // The drone is found by tag only when droneAttack is above 0, since a drone object is
            // expected in that case. It is scaled to 0.5 to match the shrunken player.
            if (p.droneAttack > 0)
            {
                GameObject.FindGameObjectWithTag("PetDrone").GetComponent<Transform>().localScale = new Vector3(.5f, .5f, .5f);
            }
            // This second assignment overrides the height of 4 set above, so the player ends at y
            // 2.8.
            p.transform.position = new Vector3(p.transform.position.x, 2.8f, p.transform.position.z);
            epL1.transform.position = new Vector3(epL1.transform.position.x, 3f, epL1.transform.position.z);
            epL2.transform.position = new Vector3(epL2.transform.position.x, 4f, epL2.transform.position.z);
            epR1.transform.position = new Vector3(epR1.transform.position.x, 3f, epR1.transform.position.z);
            epR2.transform.position = new Vector3(epR2.transform.position.x, 4f, epR2.transform.position.z);
            // Row 1 sits at y 3 and row 2 at y 4. The walk points are pulled toward the centre:
            // the left ones move right by 1.5 and 0.75, and the right ones move left by the same
            // amounts.
            wpL1.transform.position = new Vector3(wpL1.transform.position.x + 1.5f, 3f, wpL1.transform.position.z);
            wpL2.transform.position = new Vector3(wpL2.transform.position.x + .75f, 4f, wpL2.transform.position.z);
            wpR1.transform.position = new Vector3(wpR1.transform.position.x - 1.5f, 3f, wpR1.transform.position.z);
            wpR2.transform.position = new Vector3(wpR2.transform.position.x - .75f, 4f, wpR2.transform.position.z);

            am.playSound ("Motorcycle");
        }
        if (gm.currentMission == "Origins")
        {
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;
            mainCamObj.SetActive(false);

            envOrigins.SetActive(true);
            // Here the drone is deactivated instead of scaled. Only the right-lane points move, by
            // 0.5 or -0.25 on x and down 0.5 on y.
            if (p.droneAttack > 0)
            {
                GameObject.FindGameObjectWithTag("PetDrone").SetActive(false);
            }

            epR1.transform.position = new Vector3(epR1.transform.position.x + .5f, epR1.transform.position.y + -.5f, epR1.transform.position.z);
            epR2.transform.position = new Vector3(epR2.transform.position.x + -.25f, epR2.transform.position.y + -.5f, epR2.transform.position.z);
            wpR1.transform.position = new Vector3(wpR1.transform.position.x + .5f, wpR1.transform.position.y + -.5f, wpR1.transform.position.z);
            wpR2.transform.position = new Vector3(wpR2.transform.position.x + -.25f, wpR2.transform.position.y + -.5f, wpR2.transform.position.z);
        }
        if (gm.currentMission == "PrisonBreak")
        {
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            envPrisonBreak.SetActive(true);

            // The centre spawn and walk points are placed on the same coordinates, so enemies in
            // these lanes start where they walk to, at x -15.61 for C1 and 1.89 for C2.
            epC1.transform.position = new Vector3(-15.61f, 2.83f, epC1.transform.position.z);
            wpC1.transform.position = new Vector3(-15.61f, 2.83f, wpC1.transform.position.z);
            epC2.transform.position = new Vector3(1.89f, 2.83f, epC2.transform.position.z);
            wpC2.transform.position = new Vector3(1.89f, 2.83f, wpC2.transform.position.z);
            am.playSound ("Motorcycle");
        }
		if (gm.currentMission == "RoyalCasino") {
			mainCam.enabled = false;
            mainCamAudioListener.enabled = false;
            mainCamObj.SetActive(false);

            envRoyalCasino.SetActive (true);
            p.transform.position = new Vector3(p.transform.position.x, p.transform.position.y + .75f, p.transform.position.z);
            // The C1 spawn point at x -25 lies 10 units left of its walk point at -15. Row 1 lanes
            // rise 0.3 and row 2 lanes rise 0.5.
            epC1.transform.position = new Vector3(-25f, 3.4f, epC1.transform.position.z);
            wpC1.transform.position = new Vector3(-15f, 3.4f, wpC1.transform.position.z);
            epL1.transform.position = new Vector3(epL1.transform.position.x + 0, epL1.transform.position.y + .3f, epL1.transform.position.z);
            epL2.transform.position = new Vector3(epL2.transform.position.x + 0, epL2.transform.position.y + .5f, epL2.transform.position.z);
            epR1.transform.position = new Vector3(epR1.transform.position.x + 0, epR1.transform.position.y + .3f, epR1.transform.position.z);
            epR2.transform.position = new Vector3(epR2.transform.position.x + 0, epR2.transform.position.y + .5f, epR2.transform.position.z);
            wpL1.transform.position = new Vector3(wpL1.transform.position.x + 0, wpL1.transform.position.y + .3f, wpL1.transform.position.z);
            wpL2.transform.position = new Vector3(wpL2.transform.position.x + 0, wpL2.transform.position.y + .5f, wpL2.transform.position.z);
            wpR1.transform.position = new Vector3(wpR1.transform.position.x + 0, wpR1.transform.position.y + .3f, wpR1.transform.position.z);
            wpR2.transform.position = new Vector3(wpR2.transform.position.x + 0, wpR2.transform.position.y + .5f, wpR2.transform.position.z);

            am.playSound ("Motorcycle");
        }

		if (gm.currentMission == "AboveTheSky") {

            // The plane is dropped to y -20, well below the raised lanes. The right side is raised
            // slightly less (2.4 for spawns, 2.3 for walks) than the left (2.5).
            plane.transform.position = new Vector3 (plane.transform.position.x, -20f, plane.transform.position.z);
			epL1.transform.position = new Vector3 (epL1.transform.position.x, epL1.transform.position.y + 2.5f, epL1.transform.position.z);
			epL2.transform.position = new Vector3 (epL2.transform.position.x, epL2.transform.position.y + 2.5f, epL2.transform.position.z);
			epR1.transform.position = new Vector3 (epR1.transform.position.x, epR1.transform.position.y + 2.4f, epR1.transform.position.z);
			epR2.transform.position = new Vector3 (epR2.transform.position.x, epR2.transform.position.y + 2.4f, epR2.transform.position.z);
			wpL1.transform.position = new Vector3 (wpL1.transform.position.x, wpL1.transform.position.y + 2.5f, wpL1.transform.position.z);
			wpL2.transform.position = new Vector3 (wpL2.transform.position.x, wpL2.transform.position.y + 2.5f, wpL2.transform.position.z);
			wpR1.transform.position = new Vector3 (wpR1.transform.position.x, wpR1.transform.position.y + 2.3f, wpR1.transform.position.z);
			wpR2.transform.position = new Vector3 (wpR2.transform.position.x, wpR2.transform.position.y + 2.3f, wpR2.transform.position.z);
			p.transform.localScale = new Vector3 (.8f, .8f, .8f);
			p.transform.position = new Vector3 (p.transform.position.x, p.transform.position.y + 3.5f, p.transform.position.z);

            epC1.transform.position = new Vector3(1.89f, 4.83f, epC1.transform.position.z);
            wpC1.transform.position = new Vector3(1.89f, 4.83f, wpC1.transform.position.z);
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            envAboveTheSky.SetActive(true);

            // Walk points R1 and R2 are attached to the wing so that they follow it.
            setParentObj(wpR1,aboveTheSkyWing);
            setParentObj(wpR2,aboveTheSkyWing);

			// Setting Transform.parent keeps the player's world position, so the earlier 3.5 lift
			// still applies after the player is attached to the wing.
			p.transform.parent = aboveTheSkyWing.transform;

		}
		if (gm.currentMission == "AttackOfTheTomatoes") {
            p.transform.localScale = new Vector3(.8f, .8f, .8f);
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;
            envAttackOfTheTomatoes.SetActive (true);
            am.playSound ("Motorcycle");
        }
		if (gm.currentMission == "EliteFightClub") {
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            envEliteFightClub.SetActive (true);
            am.playSound ("Motorcycle");
        }
		if (gm.currentMission == "TheFirstSiege") {
			p.transform.localScale = new Vector3 (1f, 1f, 1f);
            // Only the normal siege sets facing 0. The hard variant keeps the facing of 1 set at
            // the top of this method.
            p.setFacing(0);
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            envTheFirstSiege.SetActive (true);
            epL1.transform.position = new Vector3(epL1.transform.position.x, 3f, epL1.transform.position.z);
            epL2.transform.position = new Vector3(epL2.transform.position.x, 4f, epL2.transform.position.z);
            // The right points are derived from the left ones after those have moved. For example,
            // if epL1 is at x -10, epR1 goes to x -12. wpL1 is first moved +1.5 and then wpR1 is
            // set 1.5 left of it, so wpR1 ends at wpL1's old x, and likewise wpR2 ends at wpL2's
            // old x.
            epR1.transform.position = new Vector3(epL1.transform.position.x + -2f, 3f, epR1.transform.position.z);
            epR2.transform.position = new Vector3(epL2.transform.position.x + -2f, 4f, epR2.transform.position.z);
            wpL1.transform.position = new Vector3(wpL1.transform.position.x + 1.5f, 3f, wpL1.transform.position.z);
            wpL2.transform.position = new Vector3(wpL2.transform.position.x + .75f, 4f, wpL2.transform.position.z);
            wpR1.transform.position = new Vector3(wpL1.transform.position.x - 1.5f, 3f, wpR1.transform.position.z);
            wpR2.transform.position = new Vector3(wpL2.transform.position.x - .75f, 4f, wpR2.transform.position.z);

            am.playSound ("Motorcycle");
        }

		if (gm.currentMission == "TheFirstSiegeHard") {
			p.transform.localScale = new Vector3 (1f, 1f, 1f);
            mainCam.enabled = false;
            mainCamAudioListener.enabled = false;

            envTheFirstSiegeHard.SetActive (true);
			epL1.transform.position = new Vector3 (epL1.transform.position.x, 3f, epL1.transform.position.z);
			epL2.transform.position = new Vector3 (epL2.transform.position.x, 4f, epL2.transform.position.z);
			// The same layout as the normal siege: the right spawn points sit 2 units left of the
			// left ones, and the right walk points land on the left walk points' old x.
			epR1.transform.position = new Vector3 (epL1.transform.position.x + -2f, 3f, epR1.transform.position.z);
			epR2.transform.position = new Vector3 (epL2.transform.position.x + -2f, 4f, epR2.transform.position.z);
			wpL1.transform.position = new Vector3 (wpL1.transform.position.x + 1.5f, 3f, wpL1.transform.position.z);
			wpL2.transform.position = new Vector3 (wpL2.transform.position.x + .75f, 4f, wpL2.transform.position.z);
			wpR1.transform.position = new Vector3 (wpL1.transform.position.x - 1.5f, 3f, wpR1.transform.position.z);
			wpR2.transform.position = new Vector3 (wpL2.transform.position.x - .75f, 4f, wpR2.transform.position.z);

            am.playSound ("Motorcycle");
            }
	}
}
