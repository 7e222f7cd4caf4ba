/*
 * Runs the shop button that buys the next inventory slot. Start finds the scene objects it needs
 * by tag or name. It then prices the button from the upgrade for the slot after the player's
 * current count, and unlocks the slot the player already owns up to. Every frame the cost and
 * label turn red when souls fall short, or blue and green otherwise. An affordable press raises
 * the slot count, charges the souls, resets the inventory and asks every tagged slot to refresh
 * its lock. Hover calls are passed to the resource canvas.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using AssetBundles;

public class SlotPurchaseButton : MonoBehaviour
{
    /// <summary>
    /// Price of the next slot, copied from the matching upgrade in setPrice; both setLockedState
    /// and buyPressed compare souls with it.
    /// </summary>
    public float cost;
    public Text costText;
    public Text buyLabel;
    public Button buyButton;
    Player player;
    UpgradeDatabase ud;
    Inventory inv;
    AudioManager am;
    ResourceCanvas rc;

    // Use this for initialization
    void Start ()
    {
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        ud = GameObject.FindGameObjectWithTag("UpgradeDatabase").GetComponent<UpgradeDatabase>();
        player = GameObject.Find("Player").GetComponent<Player>();
        rc = GameObject.FindGameObjectWithTag("ResourceCanvas").GetComponent<ResourceCanvas>();

        setPrice();
        turnOffCurrentSlotLock();
    }

    void turnOffCurrentSlotLock()
    {
        //Get all slots -> find corresponding number in slots -> hide its lock
        GameObject[] slotList = GameObject.FindGameObjectsWithTag("Slot");

        foreach (GameObject item in slotList)
        {
            ItemSlot itemSlot = item.GetComponent<ItemSlot>();

            // Only the slot whose number equals the owned count is unlocked here; with 3 slots
            // available, only slot 3 hides its lock.
            if(itemSlot.slotNumber == player.slotsAvailable)
            {
                itemSlot.hideLockImage();
            }
        }
    }
    void setPrice()
    {
        // FirstOrDefault returns null once the last slot is bought: there is nothing left to buy,
        // so the button hides.
        InventoryUpgrade upgrade = ud.inventoryUpgrades.FirstOrDefault(s => s.slotNumber == player.slotsAvailable + 1);

        if (upgrade == null) { gameObject.SetActive(false); return; }
        cost = upgrade.slotCost;
        costText.text = cost.ToString();
    }

    // Update is called once per frame
    void Update ()
    {
        setLockedState();
    }

    public void PointerEnter()
    {
        rc.PurchaseHover(this);
    }
    public void PointerExit()
    {
        rc.PurchaseExitHover();
    }

    void setLockedState()
    {
        if (player.souls < cost)
        {
            costText.color = new Color(0.91f, 0.09f, 0.25f);
            buyLabel.color = new Color(0.91f, 0.09f, 0.25f);
        }
        else
        {
            costText.color = new Color(0, .5f, 1f);
            buyLabel.color = new Color(0, 1, 0);
        }
    }

    public void buyPressed()
    {
        if (player.souls >= cost)
        {
            // The count is raised before the loop below, so each slot's setLockState runs after
            // the new total is in place.
            player.slotsAvailable++;
            player.decSouls((int)cost);
            am.playSound("Lock");
            inv.slotPurchasedReset();

            GameObject[] slotList = GameObject.FindGameObjectsWithTag("Slot");

            foreach (GameObject item in slotList)
            {
                ItemSlot itemSlot = item.GetComponent<ItemSlot>();

                itemSlot.setLockState();
            }
        }
        else
        {
            am.playSound("Click");
        }
    }
}
