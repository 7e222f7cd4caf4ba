/*
 * Drives two social-media buttons that each reward a one-time visit. Start hides any button whose
 * viewed flag the game manager already holds, and hides the soul flame once both are set. A click
 * sets the flag and unlocks an achievement. It then hides the button image, plays a sound with
 * particles at the point under the reticle and opens the page. Finally it rechecks visibility and
 * grants 50 souls.
 */
using UnityEngine;
using UnityEngine.UI;
using AssetBundles;

public class SocialMediaButtons : MonoBehaviour
{
    GameManager gm;
    AudioManager am;
    Player p;

    public GameObject twitterButton;
    public GameObject youtubeButton;
    public GameObject soulFlame;

    // Use this for initialization
    void Start ()
    {
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();

        checkActiveImages();
    }

    void checkActiveImages()
    {
        if (gm.twitterViewed) { twitterButton.SetActive(false); }
        if (gm.youtubeViewed) { youtubeButton.SetActive(false); }
        if (gm.twitterViewed && gm.youtubeViewed) { soulFlame.SetActive(false); }
    }
    public void twitterClicked()
    {
        gm.twitterViewed = true;

        SteamManager.Instance.achievementUnlocked("ach_Twitter");

        // Only the Image is disabled here; checkActiveImages, run later in this method,
        // deactivates the whole button object.
        twitterButton.GetComponent<Image>().enabled = false;

        particles();

        loadWebsite("https://twitter.com/examplestudio");

        checkActiveImages();

        p.incSouls(50, true, true);
    }

    public void youtubeClicked()
    {
        gm.youtubeViewed = true;

        SteamManager.Instance.achievementUnlocked("ach_YouTube");

        youtubeButton.GetComponent<Image>().enabled = false;

        particles();

        loadWebsite("https://www.youtube.com/user/examplestudio");

        checkActiveImages();

        p.incSouls(50, true, true);
    }

    void loadWebsite(string url)
    {
        Application.OpenURL(url);
    }

    void particles()
    {
        am.playSound("LevelUp");
        GameObject ps = Instantiate(Resources.Load("Prefabs/SellParticles")) as GameObject;
        Vector3 screenPos = new Vector3(GameInputManager.ReticlePosition.x, GameInputManager.ReticlePosition.y, 0);
        Ray ray = Camera.main.ScreenPointToRay(screenPos);
        RaycastHit hit;
        // If the ray hits nothing, the particles keep the prefab's own position.
        if (Physics.Raycast(ray, out hit))
        {
            ps.transform.position = hit.point;
        }
    }
}
