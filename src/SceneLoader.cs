/*
 * Changes scenes in one of two ways: a direct Application.LoadLevel by scene name, or an
 * asynchronous AssetBundleManager load from a named bundle. The click handlers add a sound, a
 * black-screen prefab, a save and a delay coroutine. Leaving Battle or Reward stops background
 * music and starts Resources music when that scene is the target. Leaving Resources while ItemDrop
 * objects exist opens the unclaimed-items canvas with the destination instead of loading. The
 * bundle path disables game input until this component is destroyed.
 */
using UnityEngine;
using System.Collections;
using AssetBundles;
using System.Collections.Generic;

public class SceneLoader : MonoBehaviour
{
    /// <summary>
    /// Set to true at the start of each load request and cleared when dropped items block the load.
    /// </summary>
    private bool allowLoadScene = false;
    private Player p;
    private GameManager gm;
    /// <summary>
    /// When true, Update waits for main-menu input and then loads anyKeyScene.
    /// </summary>
    public bool isPressAnyKey = false;
    public string anyKeyScene;
    AudioManager am;
    private bool skipFrame = false;
    // Use this for initialization
    void Start()
    {
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // The player is looked up again here because it may differ from the one found at Start.
        // Resources loads through the "resources" bundle after 1s, and any other scene loads
        // directly. Only the first press counts, so the load starts once.
        if (isPressAnyKey && GameInputManager.GetMainMenuInput())
        {
            isPressAnyKey = false;
            p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
            p.calculateStats();
            p.setWardrobe();
            am.playSound("Click");
            // The black screen is created before the delayed load starts, so it covers the wait.
            GameObject black = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));   
     
            if (anyKeyScene == "Resources")
            {
                // The Resources scene always goes through the bundle path, with a lowercase bundle
                // name and a capitalised level name.
                StartCoroutine(DelayedLoadScene(1f, "resources", "Resources"));
            }
            else 
            {
                StartCoroutine(delayedLoadScene(1f, anyKeyScene));
            }

        }
        skipFrame = false;
    }
    /// <summary>
    /// Loads immediately, with no save, music handling or dropped-item check.
    /// </summary>
    public void loadSceneSimple(string s)
    {
        Application.LoadLevel(s);
    }
    /// <summary>
    /// The player is unparented before the load starts; loadScene then applies the music and
    /// dropped-item rules.
    /// </summary>
    public void clickAndLoadScene(string s)
    {
        disableReplayBattleTutorial();
        p.transform.parent = null;
        am.playSound("Click");
        loadScene(s);
    }

    /// <summary>
    /// Unlocks game input together with removing the replay tutorial, so input is not left locked
    /// after leaving.
    /// </summary>
    void disableReplayBattleTutorial()
    {
        GameObject battleTutorial = GameObject.FindGameObjectWithTag("TutorialReplayBattle");
        if (battleTutorial)
        {
            gm.isInputLocked = false;
            Destroy(battleTutorial);
        }
    }

    public void clickAndLoadSceneAfterDelay(string s)
    {
        // DontDestroyOnLoad only applies to root objects, so the player has to be unparented
        // before it is kept across the load.
        p.transform.parent = null;
        DontDestroyOnLoad(p);
        checkMusic(s);
        am.playSound("ChickenExit");
        GameObject leaveButton = GameObject.FindGameObjectWithTag("LeaveButton");
        if (leaveButton)
        {
            // Hiding the leave button keeps it from being pressed again during the 2 s delay.
            leaveButton.SetActive(false);
        }
        GameObject black = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
        _GameSaveLoad.Instance.save();
        StartCoroutine(delayedLoadScene(2f, s));
    }

    /// <summary>
    /// Same sequence as clickAndLoadSceneAfterDelay, but it neither keeps the player across the
    /// load nor plays the exit sound.
    /// </summary>
    public void clickAndBlackScreenLoad(string s)
    {
        p.transform.parent = null;
        checkMusic(s);
        GameObject black = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
        _GameSaveLoad.Instance.save();
        StartCoroutine(delayedLoadScene(2f, s));
    }

    /// <summary>
    /// Bundle-based form of clickAndBlackScreenLoad; the level name alone drives the music check.
    /// </summary>
    public void ClickAndBlackScreenLoad(string assetBundleName, string levelName)
    {
        p.transform.parent = null;
        checkMusic(levelName);
        GameObject black = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
        _GameSaveLoad.Instance.save();
        StartCoroutine(DelayedLoadScene(2f, assetBundleName, levelName));
    }

    /// <summary>
    /// Plays a click, runs the music check and shows the black screen, then loads anyKeyScene after
    /// 1 s without saving.
    /// </summary>
    public void clickAndFullLoadScene(string s)
    {
        am.playSound("Click");
        checkMusic(s);
        GameObject black = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
        StartCoroutine(delayedLoadScene(1f, anyKeyScene));
    }

    /// <summary>
    /// Example: in Resources with three ItemDrop objects present, allowLoadScene turns false, the
    /// unclaimed-items canvas receives s as nextScene, and nothing is saved or loaded.
    /// </summary>
    public void loadScene(string s)
    {
        allowLoadScene = true;
        if ((Application.loadedLevelName == "Battle" || Application.loadedLevelName == "Reward"))
        {
            BackgroundAudio.Instance.stopAll();
            if (s == "Resources")
            {
                BackgroundAudio.Instance.selectMusicWrapper(0f, "Resources", 15f);
            }
        }
        if (Application.loadedLevelName == "Resources")
        {
            GameObject[] droppedItems = GameObject.FindGameObjectsWithTag("ItemDrop");
            if (droppedItems.Length > 0)
            {
                allowLoadScene = false;
                unclaimedItemsCanvas(s);
            }
        }

        if (allowLoadScene)
        {
            _GameSaveLoad.Instance.save();
            Application.LoadLevel(s);
        }

    }

    /// <summary>
    /// Instantiates only when no object tagged UnclaimedItems exists, so repeated clicks do not
    /// stack canvases; this overload gives the canvas an empty bundle name.
    /// </summary>
    public void unclaimedItemsCanvas(string _nextScene)
    {
        GameObject unclaimedItems = GameObject.FindGameObjectWithTag("UnclaimedItems");
        if (!unclaimedItems)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("Prefabs/UnclaimedItemsCanvas"));
            go.GetComponent<UnclaimedItems>().nextAssetBundleName = string.Empty;
            go.GetComponent<UnclaimedItems>().nextScene = _nextScene;
            am.playSound("Click");
        }
    }

    public void UnclaimedItemsCanvas(string assetBundleName, string _nextScene)
    {
        GameObject unclaimedItems = GameObject.FindGameObjectWithTag("UnclaimedItems");
        if (!unclaimedItems)
        {
            GameObject go = (GameObject)Instantiate(Resources.Load("Prefabs/UnclaimedItemsCanvas"));
            go.GetComponent<UnclaimedItems>().nextAssetBundleName = assetBundleName;
            go.GetComponent<UnclaimedItems>().nextScene = _nextScene;
            am.playSound("Click");
        }
    }

    /// <summary>
    /// Resources music starts only when leaving MainMenu or MainMenuNewGame, and it starts before
    /// the wait, so it overlaps the black screen.
    /// </summary>
    IEnumerator delayedLoadScene(float delay, string s)
    {
        if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "MainMenuNewGame")
        {
            StartCoroutine(BackgroundAudio.Instance.selectMusic(0f, "Resources", 15));
        }
        yield return new WaitForSeconds(delay);
        Application.LoadLevel(s);
    }

    /// <summary>
    /// After the delay it waits for the whole bundle load coroutine, which also saves and disables
    /// input.
    /// </summary>
    IEnumerator DelayedLoadScene(float delay, string assetBundleName, string levelName)
    {
        if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "MainMenuNewGame")
        {
            StartCoroutine(BackgroundAudio.Instance.selectMusic(0f, "Resources", 15));
        }
        yield return new WaitForSeconds(delay);
        yield return StartCoroutine(LoadSceneAsyncCoroutine(assetBundleName, levelName));
    }

    /// <summary>
    /// Unlike the check inside loadScene, this one also saves before stopping the music.
    /// </summary>
    void checkMusic(string s)
    {
        if ((Application.loadedLevelName == "Battle" || Application.loadedLevelName == "Reward"))
        {
            _GameSaveLoad.Instance.save();
            BackgroundAudio.Instance.stopAll();
            if (s == "Resources")
            {
                BackgroundAudio.Instance.selectMusicWrapper(0f, "Resources", 15f);
            }
        }
    }

    public void ClickAndLoadScene(string assetBundleName, string levelName)
    {
        disableReplayBattleTutorial();
        p.transform.parent = null;
        am.playSound("Click");
        LoadScene(assetBundleName, levelName);
    }

    /// <summary>
    /// Same rules as loadScene; here the save is done inside LoadSceneAsyncCoroutine rather than
    /// before the call.
    /// </summary>
    public void LoadScene(string assetBundleName, string levelName)
    {
        allowLoadScene = true;
        if ((Application.loadedLevelName == "Battle" || Application.loadedLevelName == "Reward"))
        {
            BackgroundAudio.Instance.stopAll();
            if (levelName == "Resources")
            {
                BackgroundAudio.Instance.selectMusicWrapper(0f, "Resources", 15f);
            }
        }
        if (Application.loadedLevelName == "Resources")
        {
            GameObject[] droppedItems = GameObject.FindGameObjectsWithTag("ItemDrop");
            if (droppedItems.Length > 0)
            {
                allowLoadScene = false;
                UnclaimedItemsCanvas(assetBundleName, levelName);
            }
        }

        if (allowLoadScene)
        {
            LoadSceneAsync(assetBundleName, levelName);
        }
    }

    /// <summary>
    /// Button wrapper that loads Resources from the "resources" bundle.
    /// </summary>
    public void OnClickAndLoadResources()
    {
        ClickAndLoadScene("resources", "Resources");
    }

    /// <summary>
    /// Bundle-based form of clickAndLoadSceneAfterDelay with Resources fixed as the target.
    /// </summary>
    public void OnClickAndLoadResourcesAfterDelay()
    {
        p.transform.parent = null;
        DontDestroyOnLoad(p);
        checkMusic("Resources");
        am.playSound("ChickenExit");
        GameObject leaveButton = GameObject.FindGameObjectWithTag("LeaveButton");
        if (leaveButton)
        {
            leaveButton.SetActive(false);
        }
        GameObject black = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
        _GameSaveLoad.Instance.save();
        StartCoroutine(DelayedLoadScene(2f, "resources", "Resources"));
    }

    /// <summary>
    /// Button wrapper that loads MissionSelection from the "missionselection" bundle.
    /// </summary>
    public void OnClickAndLoadMissionSelect()
    {
        ClickAndLoadScene("missionselection", "MissionSelection");
    }

    public void LoadSceneAsync(string assetBundleName, string levelName)
    {
        StartCoroutine(LoadSceneAsyncCoroutine(assetBundleName, levelName));
    }

    private IEnumerator LoadSceneAsyncCoroutine(string assetBundleName,
        string levelName)
    {
		// Input is turned off before the save and the load and turned back on only in OnDestroy.
		GameInputManager.isInputEnabled = false;
        _GameSaveLoad.Instance.save();
        yield return AssetBundleManager.LoadLevelAsync(assetBundleName, levelName, false, true);
    }

    /// <summary>
    /// Restores the input that LoadSceneAsyncCoroutine disabled.
    /// </summary>
    void OnDestroy()
    {
        GameInputManager.isInputEnabled = true;
    }
}
