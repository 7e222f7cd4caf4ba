/*
 * Plays game sounds by name. playSound either replays one of the AudioSource components on this
 * object, chosen by fixed index, or instantiates a prefab from Resources/Prefabs/IndividualAudio;
 * a few names also call Player.incClick. Sound volume is kept in soundLevel, scaled by 0.7, and
 * copied to every local source. Music volume goes to a BackgroundAudio object loaded from an asset
 * bundle once bundles are initialized. The object survives scene loads.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using AssetBundles;

public class AudioManager : MonoBehaviour {

    /// <summary>
    /// Filled in component order; indexes up to 25 are used, so the object needs at least 26
    /// sources in the expected order.
    /// </summary>
    private AudioSource[] audioSrc;
    private BackgroundAudio ba; 
    public float soundLevel;
    public float origSoundLevel;
    public float musicLevel;
    /// <summary>
    /// Each holds the last audio object instantiated for its group; playSound only assigns them.
    /// </summary>
    GameObject soulAudio;
	GameObject punchAudio;
	GameObject indAudio;
	GameObject swordAudio;
	GameObject FirstAidAudio;
	GameObject lockAudio;

    Player p;

	// Use this for initialization
	void Start ()
    {
        DontDestroyOnLoad(this);
        StartCoroutine(LoadBackgroundAudio());
        audioSrc = GetComponents<AudioSource>();
        // Applies the soundLevel value set before Start to all sources.
        setLevels();
        p = GameObject.Find("Player").GetComponent<Player>();
	}
    
    /// <summary>
    /// Every comparison is checked on each call through separate ifs, and an unknown name plays
    /// nothing. playSound uses sources 5 to 7, 11 to 15 and 19 to 25, except 23, which the chainsaw
    /// methods drive.
    /// </summary>
    public void playSound(string s)
	{
		if (s == "Punch1")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/PunchAudio") );
        }
		if (s == "Punch2")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/Punch2Audio") );
        }
		if (s == "Punch3")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/Punch3Audio") );
        }
		if (s == "Punch4")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/Punch4Audio") );
        }
		if (s == "Kick")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/KickAudio") );
        }
        // Unlike ClickNoCount, this also counts a click on the Player.
        if (s == "Click")
        {
            // Calling Play on a shared source restarts its clip if it is still playing.
            audioSrc[5].Play();
            p.incClick();
        }
		if (s == "ClickNoCount")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/ClickNoCountAudio") );
        }
        if (s == "BossSiren")
        {
            audioSrc[6].Play();
        }
        if (s == "LevelUp")
        {
            audioSrc[7].Play();
        }
		if (s == "Gun")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/GunAudio") );
        }
		if (s == "AlienGun")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/AlienGunAudio") );
        }
		if (s == "SoulPickup")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/SoulAudio") );
        }
        if (s == "IndividualPunch")
        {
            punchAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/PunchAudio") );
        }
		if (s == "SellItem")
        {
            soulAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/SellItem") );
            p.incClick();
        }
		if (s == "FirstAid")
        {
            FirstAidAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/FirstAidAudio") );
        }
		if (s == "Motorcycle")
        {
            FirstAidAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/MotorcycleAudio") );
        }
		if (s == "Lock")
        {
            lockAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/LockAudio") );
        }
		if (s == "ChickenExit")
        {
            lockAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/ChickenExitAudio") );
        }
		if (s == "Rifle")
        {
            lockAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/RifleAudio") );
        }
        if (s == "Death")
        {
            audioSrc[11].Play();
        }
        if (s == "InventoryFull")
        {
            audioSrc[12].Play();
        }
        if (s == "UpgradePurchased")
        {
            audioSrc[13].Play();
            p.incClick();
        }
        if (s == "Defeat")
        {
            audioSrc[14].Play();
        }
        if (s == "Victory")
        {
            audioSrc[15].Play();
        }
        if (s == "SlowMotion")
        {
            audioSrc[21].Play();
        }
        if (s == "ChainsawAttack")
        {
            audioSrc[22].Play();
        }
        if (s == "FlameAttack")
        {
            audioSrc[24].Play();
        }
		if (s == "AutomaticAttack")
        {
            swordAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/AutomaticAudio") );
        }
        if (s == "Headshot")
        {
            audioSrc[25].Play();
        }
		if (s == "Sword1")
        {
            swordAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/Sword1Audio") );
        }
		if (s == "Explosion")
        {
            swordAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/ExplosionAudio") );
        }
		if (s == "Sword2")
        {
            swordAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/Sword2Audio") );
        }
		if (s == "Sword3")
        {
            swordAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/Sword3Audio") );
        }
        if (s == "NewWave")
        {
            audioSrc[19].Play();
        }
        if (s == "Equip")
        {
            audioSrc[20].Play();
            p.incClick();
        }
        if (s == "Shotgun")
        {
            swordAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/ShotgunAudio") );
        }
        if (s == "WardrobeUnlocked")
        {
            indAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/WardrobeAudio") );
        }
        if (s == "PetDroneUnlocked")
        {
            indAudio = (GameObject)Instantiate( Resources.Load("Prefabs/IndividualAudio/PetDroneUnlockAudio") );
        }
        
	}

    /// <summary>
    /// Looping keeps the sound going; deactivation only clears loop, so the current pass finishes.
    /// </summary>
    public void activateChainsawSound()
    {
        audioSrc[23].Play();
        audioSrc[23].loop = true;
    }

    public void deactivateChainsawSound()
    {
        audioSrc[23].loop = false;
    }

    /// <summary>
    /// Always stored, but applied only once the background audio has loaded; until then ba is null.
    /// </summary>
    public void musicLevelChanged(float f)
    {
        
        musicLevel = f;
        if (ba != null)
        {
            ba.setVolume(musicLevel);
        }
        
    }

    public void soundLevelChanged(float f)
    {
        // Example: a slider value of 1 sets volume 0.7, and 0.5 sets 0.35.
        f *= 0.7f;
        soundLevel = f;
        setLevels();
    }

    private void setLevels()
    {
        // Guards calls made before Start filled audioSrc.
        if (audioSrc == null)
        {
            return;
        }
        foreach (AudioSource a in audioSrc)
        {
            a.volume = soundLevel;
        }
    }

    /// <summary>
    /// The caller runs this with its own StartCoroutine, so the sound is lost if that caller is
    /// destroyed within the delay.
    /// </summary>
    public IEnumerator delayedPlaySound(float delay, string s)
    {
        yield return new WaitForSeconds(delay);

        playSound(s);
    }

    private IEnumerator LoadBackgroundAudio()
    {
        // Yields one frame per check until the asset bundle system reports ready.
        while (!AssetBundleInitialization.initialized)
        {
            yield return 0;
        }
        var asyncOp = AssetBundleManager.LoadAssetAsync("backgroundaudio", "BackgroundAudio", typeof(GameObject));
        // Yielding the load operation waits until the asset is available.
        yield return asyncOp;
        
        var go = asyncOp.GetAsset<GameObject>();
        // If the asset is missing, ba stays null and musicLevelChanged only stores the value.
        if (go != null)
        {
            var instantiatedObject = Instantiate(go);
            ba = instantiatedObject.GetComponent<BackgroundAudio>();
        }
    }
}
