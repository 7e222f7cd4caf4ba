/*
 * Moves a world-space object sideways to follow a UI scrollbar, so the view pans across a row of
 * missions. Start caches the scrollbar, the origin's transform, its starting position and the
 * distance between the two configured x bounds. It then jumps the view to the furthest unlocked
 * mission. barMoved and barConsoleMove both turn the scrollbar value into an x position and leave
 * y and z at the origin's starting values.
 */
#pragma warning disable 618

using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class MissionSelectionScrollbar : MonoBehaviour {

    private string sampleText = string.Empty;

    Scrollbar sb;

    public float worldSpace0;
    public float worldSpace1;

    public GameObject origin;
    Vector3 originVector3;

    float worldSpaceDistance;
    float posX;

    Transform t;

    GameManager gm;

    /// <summary>
    /// Holds one scrollbar value for each mission slot, indexed by the counter that
    /// setViewToCurrentMission picks. It needs an entry for every index that can be reached, up to
    /// 10, or the lookup throws.
    /// </summary>
    public List<float> MissionPositions = new List<float>();

    void Start()
    {
        originVector3 = origin.transform.position;
        sb = GetComponent<Scrollbar>();
        t = origin.transform;

        worldSpaceDistance = worldSpace1 - worldSpace0; //calculating world dist from world0 to world1

        gm = GameObject.Find("GameManager").GetComponent<GameManager>();

        setViewToCurrentMission();
    }

    public void setViewToCurrentMission()
    {
        // The checks run from the latest mission down, and each one only raises the counter. The
        // result is therefore the index of the furthest unlocked mission, and it stays 0, the
        // first slot, when none is unlocked.
        int missionCounter = 0;

		if (gm.missionsUnlocked.Contains("TheFirstSiegeHard") && missionCounter < 10)
		{
			missionCounter = 10;
		}

		if (gm.missionsUnlocked.Contains("TheFirstSiege") && missionCounter < 9)
        {
            missionCounter = 9;
        }

        if (gm.missionsUnlocked.Contains("AboveTheSky") && missionCounter < 8)
        {
            missionCounter = 8;
        }

        if (gm.missionsUnlocked.Contains("RoyalCasino") && missionCounter < 7)
        {
            missionCounter = 7;
        }

        if (gm.missionsUnlocked.Contains("PrisonBreak") && missionCounter < 6)
        {
            missionCounter = 6;
        }

        if (gm.missionsUnlocked.Contains("Origins") && missionCounter < 5)
        {
            missionCounter = 5;
        }

        if (gm.missionsUnlocked.Contains("SuicideBorderline") && missionCounter < 4)
        {
            missionCounter = 4;
        }

        if (gm.missionsUnlocked.Contains("DeepBelow") && missionCounter < 3)
        {
            missionCounter = 3;
        }

        if (gm.missionsUnlocked.Contains("OctoPort") && missionCounter < 2)
        {
            missionCounter = 2;
        }

        if (gm.missionsUnlocked.Contains("StreetRiot") && missionCounter < 1)
        {
            missionCounter = 1;
        }

        if (gm.missionsUnlocked.Contains("GrandChase") && missionCounter < 0)
        {
            missionCounter = 0;
        }

        sb.value = MissionPositions[missionCounter];


        // Moves the origin to the position that matches the value just set.
        barMoved();
    }

    public void barMoved()
    {
        // Maps the scrollbar's 0 to 1 value linearly onto the x range. With worldSpace0 = -2 and
        // worldSpace1 = 8 the distance is 10, so a value of 0.5 gives 5 + (-2) = 3.
        posX = (worldSpaceDistance) * (sb.value);  //caclulating according to current value of scrollbar
        posX += worldSpace0;                                                            // adding starting wsp offcet

        t.position = new Vector3 (posX, originVector3.y, originVector3.z);  // assigning value
    }
    public void barConsoleMove()
    {
        posX = (worldSpaceDistance) * (sb.value);  //caclulating according to current value of scrollbar
        posX += worldSpace0;                                                            // adding starting wsp offcet

        t.position = new Vector3 (posX, originVector3.y, originVector3.z);  // assigning value
    }
}
