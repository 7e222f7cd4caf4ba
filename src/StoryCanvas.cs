/*
 * Shows a story sequence one message at a time and then closes. Each listed message is activated;
 * after two seconds a continue prompt appears, and the coroutine waits for a main-input press.
 * After the last message the canvas fades and stops blocking input. It records its title as seen
 * in the game manager. Unless the next scene is named Empty, it covers the screen and loads that
 * scene one second later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using AssetBundles;

public class StoryCanvas : MonoBehaviour
{
    GameManager gm;
    /// <summary>
    /// Counts the messages shown so far; WaitForClick compares it with messages.Count to tell when
    /// the last one has been answered.
    /// </summary>
    int messageIndex;
    public string followingScene;
    public List<GameObject> messages = new List<GameObject>();
    public GameObject clickToContinue;

    CanvasGroup cg;
    public string messageTitle;

    // Use this for initialization
    void Start ()
    {
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        cg = GetComponent<CanvasGroup>();
        StartCoroutine(startMessages());
	}
	
    IEnumerator startMessages()
    {
        foreach(GameObject obj in messages)
        {
            obj.SetActive(true);
            messageIndex++;
            yield return new WaitForSeconds(2);
            clickToContinue.SetActive(true);
            // Waiting on the nested coroutine keeps the next message from appearing before the
            // click.
            yield return StartCoroutine(WaitForClick());
        }
    }

    IEnumerator WaitForClick()
    {
        // Both flags are reset before every poll, so a value left from an earlier frame cannot
        // count as a new press.
        bool mainInputUp = false, mainInputDown = false;
        GameInputManager.SetMainInput(ref mainInputUp, ref mainInputDown);
        while (!mainInputDown)
        {
            mainInputUp = false;
            mainInputDown = false;
            GameInputManager.SetMainInput(ref mainInputUp, ref mainInputDown);
            yield return null;
        }
        yield return new WaitForFixedUpdate();
        clickToContinue.SetActive(false);
        if (messageIndex >= messages.Count)
        {
            closeCanvas();
        }
    }

    void closeCanvas()
    {
        GetComponent<Animator>().CrossFade("MessageCanvasFadeOut", 0);
        cg.interactable = false;
        cg.blocksRaycasts = false;
        // The check keeps duplicate titles out of the seen list when the sequence is shown again.
        if (!gm.messageSeen.Contains(messageTitle))
        {
            gm.messageSeen.Add(messageTitle);
        }

        if (followingScene != "Empty")
        {
            GameObject Temp = Instantiate(Resources.Load("Prefabs/BlackScreen")) as GameObject;
            StartCoroutine(delayedLoadScene(1));
        }
    }

    IEnumerator delayedLoadScene(float delay)
    {
        yield return new WaitForSeconds(delay);

        // Battle and Reward are loaded from asset bundles; any other name is loaded directly as a
        // scene.
        if (followingScene == "Battle")
        {
            StartCoroutine(LoadSceneAsyncCoroutine("battle", "Battle"));
        }
        else if (followingScene == "Reward")
        {
            StartCoroutine(LoadSceneAsyncCoroutine("reward", "Reward"));
        }
        else
        {
            Application.LoadLevel(followingScene);
        }
    }

    IEnumerator LoadSceneAsyncCoroutine(string assetBundleName, string levelName)
    {
        yield return AssetBundleManager.LoadLevelAsync(assetBundleName, levelName, false, true);
    }
}
