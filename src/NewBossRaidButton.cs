/*
 * Hides the boss raid button while the player is below the raid unlock level. Otherwise the
 * exclamation sign mirrors BossRaidManager's availability, refreshed whenever EventManager raises
 * either raid event.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;

public class NewBossRaidButton : MonoBehaviour {

    GameManager gm;
    Player p;

    public Image btnImage;
    public Image btnExclamationSign;
    public Text btnText;

    void Start () {
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

        if (p.xpLevel < gm.bossRaidUnlockLevel)
        {
            isLocked();
        }

        isAvailable();
	}

    void OnEnable()
    {
        EventManager.RaidAvailable += isAvailable;
        EventManager.RaidNotAvailable += isAvailable;
    }


    /// <summary>
    /// Removes the handlers added in OnEnable, so a disabled button is no longer updated by raid
    /// events.
    /// </summary>
    void OnDisable()
    {
        EventManager.RaidAvailable -= isAvailable;
        EventManager.RaidNotAvailable -= isAvailable;
    }

    void isLocked()
    {
        btnImage.enabled = false;
        btnText.enabled = false;
        btnExclamationSign.enabled = false;
    }


    void isAvailable()
    {
        // This level check stops raid events from showing the sign again on a locked button.
        if (p.xpLevel >= gm.bossRaidUnlockLevel)
        {
            btnExclamationSign.enabled = BossRaidManager.Instance.isAvailable;
        }
    }
}
