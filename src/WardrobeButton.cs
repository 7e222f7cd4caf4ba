// WardrobeButton.cs
//
// Accesses the wardrobe exclaimation point, so the system knows when
// there are cosmetic items to be distributed to the player

using UnityEngine;
using UnityEngine.UI;

public class WardrobeButton : MonoBehaviour
{
    public Text wardrobeText;
    public Image wardrobeExlamationImg;
    private Image buttonImg;
    private Button button;
    public GameObject target;
    private GameManager gm;
    private Player p;

    private void Start()
    {
        buttonImg = GetComponent<Image>();
        button = GetComponent<Button>();

        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

        // The lock is decided once at Start. Reaching wardrobeUnlockLevel later does not re-enable
        // the button here.
        if ((p.xpLevel < gm.wardrobeUnlockLevel))
        {
            isLocked();
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame. The exclamation shows only when the player is unlocked and there
        // are pending new items.
        if ((gm.newWardrobeItems.Count > 0) && (p.xpLevel >= gm.wardrobeUnlockLevel))
        {
            wardrobeExlamationImg.enabled = true;
        }
        else
        {
            wardrobeExlamationImg.enabled = false;
        }
    }

    private void isLocked()
    {
        buttonImg.enabled = false;
        button.enabled = false;
        wardrobeExlamationImg.enabled = false;
        wardrobeText.enabled = false;
    }
}
