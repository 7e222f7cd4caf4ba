/*
 * Shifts this UI element 163 units left on start, but only when the game manager's current mission
 * is one of four listed missions. Otherwise the element keeps its layout position.
 */
using UnityEngine;

public class TakeAllReposition : MonoBehaviour
{
    GameManager gm;

    // Use this for initialization
    void Start ()
    {
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();

        bool doesMove = false;

        if(gm.currentMission == "JonahStory") { doesMove = true; }
        if (gm.currentMission == "AttackOfTheTomatoes") { doesMove = true; }
        if (gm.currentMission == "BachelorsDelight") { doesMove = true; }
        if (gm.currentMission == "EliteFightClub") { doesMove = true; }

        if (doesMove)
        {
            RectTransform rt = GetComponent<RectTransform>();
            rt.localPosition = new Vector3(rt.localPosition.x - 163, rt.localPosition.y, rt.localPosition.z);
        }
    }
}
