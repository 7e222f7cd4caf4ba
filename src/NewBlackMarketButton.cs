/*
 * Shows the black market button's marker while BlackMarketManager reports that an exchange is
 * possible, and rechecks once a second. Hides the button's visible parts when the player's level
 * is below the black market unlock level.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class NewBlackMarketButton : MonoBehaviour {

    Inventory inv;
    Player p;
    GameManager gm;

    public Text blackMarketText;
    public Image blackMarketExlamationImg;
    Image buttonImg;
    Button button;

    public GameObject target;

    void Start () {
        buttonImg = GetComponent<Image>();
        button = GetComponent<Button>();

        gm = GameObject.Find("GameManager").GetComponent<GameManager>();

        inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

        target.SetActive(false);

        if (BlackMarketManager.Instance.canExchange())
        {
            print("we can exchange right now! ");
            target.SetActive(true);
        }
        else
        {
            target.SetActive(false);
        }

        // The coroutine's first pass runs at once. It then waits one second and starts a fresh
        // copy of itself to check again.
        StartCoroutine(TransactionsAvail(1.0f));

        if (p.xpLevel < gm.blackMarketUnlockLevel)
        {
            isLocked();
        }
    }


    /// <summary>
    /// Only disables the button's components, and nothing here turns them back on. The marker
    /// object is still driven by the polling coroutine.
    /// </summary>
    void isLocked()
    {
        buttonImg.enabled = false;
        button.enabled = false;
        blackMarketExlamationImg.enabled = false;
        blackMarketText.enabled = false;
    }

    IEnumerator TransactionsAvail(float delay)
    {
        if (BlackMarketManager.Instance.canExchange())
        {
            target.SetActive(true);
        }
        else
        {
            target.SetActive(false);
        }
        yield return new WaitForSeconds(delay);
        StartCoroutine(TransactionsAvail(1.0f));
    }
}
