/*
 * Shows the one comic panel that matches the mission name stored on the GameManager when the scene
 * starts. Start finds the GameManager by object name and then runs startComic once. startComic
 * compares the name against each mission in turn and activates the matching comic object. An
 * unknown name leaves every comic hidden. Other code can reach this component through the lazily
 * cached Instance property.
 */
#pragma warning disable 618

using UnityEngine;

public class MissionComics : MonoBehaviour {

    public GameObject comic1;
    public GameObject comic2;
    public GameObject comic3;
    public GameObject comic4;
    public GameObject comic5;
    public GameObject comic6;
    public GameObject comic7;
    public GameObject comic8;
    public GameObject comic9;
    public GameObject comic10;
    public GameObject comic11;
    public GameObject comic12;

    GameManager gm;

    /// <summary>
    /// Instance fills this from a scene search on first use and reuses it afterwards. It stays
    /// null, and the search runs again on the next access, while no MissionComics exists in the
    /// scene.
    /// </summary>
    private static MissionComics _instance;
    public static MissionComics Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<MissionComics>();
            }
            return _instance;
        }
    }

    private void Start()
    {
        gm = GameObject.Find("GameManager").GetComponent<GameManager>();
        startComic();
    }

    private void startComic()
    {
        if (gm.currentMission == "FightClub")
        {
            comic1.SetActive(true);
        }

        if (gm.currentMission == "GrandChase")
        {
            comic2.SetActive(true);
        }

        if (gm.currentMission == "StreetRiot")
        {
            comic3.SetActive(true);
        }

        if (gm.currentMission == "OctoPort")
        {
            comic4.SetActive(true);
        }

        if (gm.currentMission == "DeepBelow")
        {
            comic5.SetActive(true);
        }

        if (gm.currentMission == "SuicideBorderline")
        {
            comic6.SetActive(true);
        }

        if (gm.currentMission == "Origins")
        {
            comic7.SetActive(true);
        }

        if (gm.currentMission == "PrisonBreak")
        {
            comic8.SetActive(true);
        }

        if (gm.currentMission == "RoyalCasino")
        {
            comic9.SetActive(true);
        }

        if (gm.currentMission == "AboveTheSky")
        {
            comic10.SetActive(true);
        }

        // This check must stay after the AboveTheSky one. The block below renames the mission to
        // AboveTheSky, so if this check ran first, the AboveTheSky check would also activate
        // comic10.
        if (gm.currentMission == "AboveTheSkyComplete")
        {
            comic11.SetActive(true);
            // The name only picks this comic; the mission is AboveTheSky again, so a replay from
            // the reward screen finds its waves.
            gm.currentMission = "AboveTheSky";
        }

        if (gm.currentMission == "TheFirstSiege")
        {
            comic12.SetActive(true);
        }
    }
}
