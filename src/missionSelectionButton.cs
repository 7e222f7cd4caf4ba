/*
 * Marks a mission button as unlocked when name0 appears in the GameManager's unlocked missions. An
 * unlocked button shows its mission icon and subtitle; a locked one shows the locked icon and
 * hides the texts.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;

public class missionSelectionButton : MonoBehaviour {

    public string name0;
    public bool isUnlocked;

    SpriteRenderer icon;
    GameManager gm;

    public GameObject txt1;
    public GameObject txt2;
    public Text subtitle;


    private void Start()
    {
        icon = GetComponent<SpriteRenderer>();

        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        // The loop only ever sets the flag to true, so a button already marked unlocked in the
        // Inspector stays unlocked.
        foreach (string m in gm.missionsUnlocked)
        {
            if (m == name0)
            {
                isUnlocked = true;
            }
        }

        if (isUnlocked)
        {
            // Loads a sprite named exactly like name0 from a Resources folder; if no such sprite
            // exists, the icon gets null.
            icon.sprite = Resources.Load<Sprite>("Prefabs/MissionIcons/" + name0);
            subtitle.enabled = true;
        } else
        {
            if (txt1 != null)
            {
                txt1.SetActive(false);
            }
            if (txt2 != null)
            {
                txt2.SetActive(false);
            }
            icon.sprite = Resources.Load<Sprite>("Prefabs/MissionIcons/Locked");
            subtitle.enabled = false;
        }
    }
}
