// UpgradesMenu.cs
//
// Handles updating the upgrades menu to match the current state of the game
// (because it's always active, to make the animation smooth)

using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class UpgradesMenu : MonoBehaviour
{
    public CanvasGroup cgBattle;
    public CanvasGroup cgResources;
    public Image borderBattle;
    public Image borderResources;
    public GameObject battleUpgrades;
    public GameObject resourceUpgrades;
    public UpgradeDatabase ud;
    public GameManager gm;
    private ToggleImage tir;
    private ToggleImage tib;
    private AudioManager am;
    private Inventory inv;
    private Player p;

    // Use this for initialization
    private void Start()
    {
        inv = GameObject.FindGameObjectWithTag("Inventory").GetComponent<Inventory>();
        am = GameObject.FindGameObjectWithTag("AudioManager").GetComponent<AudioManager>();
        ud = GameObject.FindGameObjectWithTag("UpgradeDatabase").GetComponent<UpgradeDatabase>();
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        tir = GameObject.Find("resourceUpgradesAvailable").GetComponent<ToggleImage>();
        tib = GameObject.Find("battleUpgradesAvailable").GetComponent<ToggleImage>();

        // Only the resource border is hidden at start. The canvas group states stay as they are in
        // the scene.
        borderResources.enabled = false;

        // Start the check for signaling available upgrades.
        StartCoroutine(UpgradesAvail(1));
    }

    // These functions are helpers; they just toggle between active/inactive for
    // the two different kinds of upgrade screens, for convenience
    private void setBattleVisibility(bool b)
    {
        // Alpha 0 alone would leave the hidden screen clickable, so raycasts and interaction are
        // switched off with it.
        if (b)
        {
            cgBattle.alpha = 1;
            cgBattle.blocksRaycasts = true;
            cgBattle.interactable = true;
            borderBattle.enabled = true;
        }
        else
        {
            cgBattle.alpha = 0;
            cgBattle.blocksRaycasts = false;
            cgBattle.interactable = false;
            borderBattle.enabled = false;
        }
    }

    private void setResourceVisibility(bool b)
    {
        if (b)
        {
            cgResources.alpha = 1;
            cgResources.blocksRaycasts = true;
            cgResources.interactable = true;
            borderResources.enabled = true;
        }
        else
        {
            cgResources.alpha = 0;
            cgResources.blocksRaycasts = false;
            cgResources.interactable = false;
            borderResources.enabled = false;
        }
    }
    
    public void toggleMenus(string menu)
    {
        // The click plays for any string, but only "battle" and "resources" change which screen is
        // shown.
        am.playSound("Click");

        if (menu == "battle")
        {
            setBattleVisibility(true);
            setResourceVisibility(false);
            initializeUpgradeButtons();
        }
        
        if (menu == "resources")
        {
            setBattleVisibility(false);
            setResourceVisibility(true);
            initializeUpgradeButtons();
        }   
    }

    // Check if the player has upgrades available and inform the 
    // upgrade menu button if this is the case.
    //
    // Once the button is informed, the resource and/or base upgrade
    // buttons should be checked as well to make sure that the player
    // can actually perform the relevant upgrade(s).
    //
    // This function is called recursively (needs to be called once to get it done)
    private IEnumerator UpgradesAvail(float delay)
    {
        // Done recursively since this is a check for
        // if the player CAN perform any update, not if
        // he HAS to.

        if (inv.IsResourceUpgradeAvail())
        {
            tir.toggleImage(true);
        }
        else
        {
            tir.toggleImage(false);
        }

        if (inv.IsBattleUpgradeAvail())
        {
            tib.toggleImage(true);
        }
        else
        {
            tib.toggleImage(false);
        }

        // Each pass starts a new coroutine with a fixed 1-second delay, whatever delay was passed.
        // The old one then ends, so one chain runs at a time until the object is deactivated.
        yield return new WaitForSeconds(delay);
        StartCoroutine(UpgradesAvail(1));
    }
    

    // This function is called whenever a menu is "brought up"
    // for upgrade purposes.
    //
    // For example, if the player clicks on the resource or battle upgrade
    // screen, then it will call this function on every upgrade button
    // on that screen, which will check its status, and update itself and its animation
    // accordingly. (e.g., whether it has a lightning bolt, red exclaimation point, or 
    // neither)
    public void initializeUpgradeButtons()
    {
        // Hides the indicator while upgrades are available. The next UpgradesAvail pass turns it
        // back on within about a second if they still are.
        if (inv.IsResourceUpgradeAvail())
        {
            GameObject.Find("resourceUpgradesAvailable").GetComponent<ToggleImage>().toggleImage(false);
        }

        if (inv.IsBattleUpgradeAvail())
        {
            GameObject.Find("battleUpgradesAvailable").GetComponent<ToggleImage>().toggleImage(false);
        }

        // Get all buttons with the "UpgradeButton" tag.
        // These are the buttons with the exclaimation points and lightning bolts.
        GameObject[] updateButtons = GameObject.FindGameObjectsWithTag("UpgradeButton");

        foreach (GameObject g in updateButtons)
        {
            // Every other active object tagged "UpgradeButton" must carry an UpgradeButton
            // component, or GetComponent returns null and initializeButton throws.
            if (g.name != name)
            {
                g.GetComponent<UpgradeButton>().initializeButton();
            }
        }
    }
}
