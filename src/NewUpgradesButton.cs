/*
 * Shows the upgrades button's marker whenever the inventory reports a resource or battle upgrade
 * available. It checks at start and then once a second.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class NewUpgradesButton : MonoBehaviour {

    Inventory inv;
    Player p;

    public GameObject target;

    void Start () {
        inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

        target.SetActive(false);

        if (inv.IsResourceUpgradeAvail() || inv.IsBattleUpgradeAvail())
        {
            target.SetActive(true);
        }
        else
        {
            target.SetActive(false);
        }

        StartCoroutine(UpgradesAvail(1.0f));
    }

    /// <summary>
    /// Each pass turns the marker on or off, then after the delay starts a new copy of itself
    /// instead of looping.
    /// </summary>
    IEnumerator UpgradesAvail(float delay)
    {
        if (inv.IsResourceUpgradeAvail() || inv.IsBattleUpgradeAvail())
        {
            target.SetActive(true);
        }
        else
        {
            target.SetActive(false);
        }
        yield return new WaitForSeconds(delay);
        StartCoroutine(UpgradesAvail(1.0f));
    }

}
