/*
 * Language menu that stores the chosen language in PlayerPrefs, restarts localization and
 * highlights the button for the current choice. SetHighlighted runs on Awake and after each click,
 * reading the stored value back. ClickedStart plays a click and covers the screen with a
 * BlackScreen prefab. It then starts a coroutine that switches music in main menu scenes and loads
 * the Resources scene from an asset bundle.
 */
using UnityEngine;
using System.Collections;
using AssetBundles;

public class languageSelector : MonoBehaviour {

	public GameObject english;
	public GameObject russian;
    public GameObject japanese;
    public GameObject french;
    public GameObject german;
    public GameObject spanish;
    public GameObject englishHighlighted;
	public GameObject russianHighlighted;
    public GameObject japaneseHighlighted;
    public GameObject frenchHighlighted;
    public GameObject germanHighlighted;
    public GameObject spanishHighlighted;
    AudioManager am;
    BackgroundAudio ba;

	public void LanguageClicked(string lang) {
		Debug.Log ("LanguageClicked");
		PlayerPrefs.SetString ("Language", lang);
		// Initialize is started by name on the manager's own object, so it runs there rather than
		// on this selector.
		LocalizationManager.Instance.StartCoroutine ("Initialize");
		SetHighlighted();
	}

	void Awake() {
        SetHighlighted();
	}

	void SetHighlighted() {
		// Returns an empty string when the key was never set, in which case no button is
		// highlighted.
		string language = PlayerPrefs.GetString ("Language");
		
		// Every language is first reset to its plain button so only the stored one ends up
		// highlighted; a value matching none of the six leaves all of them plain.
		english.SetActive (true);
		englishHighlighted.SetActive (false);

		russian.SetActive (true);
		russianHighlighted.SetActive (false);

        french.SetActive(true);
        frenchHighlighted.SetActive(false);

        japanese.SetActive(true);
        japaneseHighlighted.SetActive(false);

        german.SetActive(true);
        germanHighlighted.SetActive(false);

        spanish.SetActive(true);
        spanishHighlighted.SetActive(false);

        if (language == "English") {
			english.SetActive(false);
			englishHighlighted.SetActive(true);

		}
		
		if (language == "Russian") {
			russian.SetActive(false);
			russianHighlighted.SetActive(true);
		}

        if (language == "Japanese") {
			japanese.SetActive(false);
			japaneseHighlighted.SetActive(true);
		}

        if (language == "Spanish")
        {
            spanish.SetActive(false);
            spanishHighlighted.SetActive(true);
        }

        if (language == "French")
        {
            french.SetActive(false);
            frenchHighlighted.SetActive(true);
        }

        if (language == "German")
        {
            german.SetActive(false);
            germanHighlighted.SetActive(true);
        }
    }

	public void ClickedStart()
	{
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        am.playSound("Click");
        GameObject clone = (GameObject)Instantiate(Resources.Load("Prefabs/BlackScreen"));
		StartCoroutine(delayedLoadScene (1, "Resources"));
	}

    IEnumerator delayedLoadScene(float delay, string s)
    {
        if (Application.loadedLevelName == "MainMenu" || Application.loadedLevelName == "MainMenuNewGame")
        {
            // The BackgroundAudio lookup is cached in ba and skipped on later runs once found.
            if (ba == null)
                ba = FindObjectOfType<BackgroundAudio>();
            if (ba != null)
                StartCoroutine(ba.selectMusic(0f, "Resources", 15));
        }
        yield return new WaitForSeconds(delay);
        // Yields the asset bundle load operation so the coroutine waits for it to finish.
        yield return AssetBundles.AssetBundleManager.LoadLevelAsync("resources", "Resources", false, true);
    }
}
