/*
 * Backs the settings panel. Start fills the sliders from the audio manager and save system, shows
 * total clicks and marks settings as open on the resource canvas. The slider callbacks pass
 * changes straight back. Closing clears the open flag, saves and destroys the panel. Deleting
 * progress asks for confirmation first. Yes resets stats, prefs and skin, saves, covers the screen
 * and reloads the main menu after one second.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using AssetBundles;

public class settingsCanvas : MonoBehaviour
{
    public GameObject areYouSure;
    private ResourceCanvas rc;
    private AudioManager am;
    public Text numClicksText;

    public Slider musicSlider;
    public Slider soundSlider;
    public Slider sensitivitySlider;
    private BackgroundAudio ba;
    private _GameSaveLoad gsl;

    private PlayerAnimationController pac;
    private Player p;

    // Use this for initialization
    void Start ()
    {
        areYouSure.SetActive(false);

        pac = GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerAnimationController>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        ba = BackgroundAudio.Instance;
        gsl = GameObject.FindGameObjectWithTag("GameManager").GetComponent<_GameSaveLoad>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        musicSlider.value = am.musicLevel;
        // The stored sound level is divided by 0.7 for display, so a level of 0.35 shows the
        // slider at 0.5; soundSliderChanged passes the raw slider value back.
        soundSlider.value = am.soundLevel / .7f;
        sensitivitySlider.value = gsl.sensitivity;
        rc = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ResourceCanvas>();
        rc.SettingsOpen = true;
        numClicksText.text = p.totalClicksContainer.ToString();
    }
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void musicSliderChanged()
    {
        am.musicLevelChanged(musicSlider.value);
    }

    public void soundSliderChanged()
    {
        am.soundLevelChanged(soundSlider.value);
    }
    public void sensitivitySliderChanged()
    {
        gsl.sensitivity = sensitivitySlider.value;
    }

    public void deleteProgress()
    {
        am.playSound("Click");

        areYouSure.SetActive(true);
    }

    public void no()
    {
        am.playSound("Click");
        areYouSure.SetActive(false);
    }
    public void yes()
    {
        am.playSound("Click");

        pac.emptyHands();

        // Save runs after the stats are reset and the prefs cleared, so it runs on the reset
        // state.
        gsl.loadOriginalStats();

        gsl.clearPrefs();

        gsl.save();

        pac.skeletonAnimation.skeleton.SetSkin("Empty");
        pac.skeletonAnimation.skeleton.SetAttachment("Armor/HeadArmor/Chicken", "Armor/HeadArmor/Crest");
        pac.skeletonAnimation.skeleton.SetAttachment("Armor/Masks/Glasses", "Weapon/Empty");

        GameObject Temp = Instantiate(Resources.Load("Prefabs/BlackScreen")) as GameObject;
        StartCoroutine(delayedRestart(1));

    }

    public void close()
    {
        am.playSound("Click");

        // Nothing else here clears this flag, so it must be reset before the panel is destroyed.
        rc.SettingsOpen = false;

        gsl.save();

        Destroy(this.gameObject);
    }

    public void exitGame()
    {
        am.playSound("Click");

        Application.Quit();
    }

    IEnumerator delayedRestart(float delay)
    {
        yield return new WaitForSeconds(delay);

        ba.stopAll();
        Application.LoadLevel("MainMenuNewGame");
    }
}
