/*
 * Acts as a HUD singleton that spawns prefabs from Resources/Prefabs. It creates floating combat
 * numbers placed above a given point and life bars named by their position.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameHud : MonoBehaviour {
    #region Singleton & Awake
    /// <summary>
    /// Each Awake overwrites Instance, so the last HUD to wake is the one used.
    /// </summary>
    public static GameHud Instance { get; set;}

	TextOnSpotScript toss;

    private void Awake()
    {
        Instance = this;
    }
    #endregion

    int TotalScore = new int();
    Text HPText, EnemyTitleText;
    GameObject HP, child;
    string currentMission;

    /// <summary>
    /// Shows prefix plus number, e.g. "-" and 120 give "-120". The x offset is random in [-0.75,
    /// 0.5] and y starts at 3.5.
    /// </summary>
    public void TextOnSpot(string name, string prefix, int numberToDisplay, float speed, Vector3 textPos, bool isCrit, string sender) {
        string DTtoDisplay = prefix + numberToDisplay.ToString();
        GameObject gODT = Instantiate(Resources.Load("Prefabs/" + name)) as GameObject;

		if(isCrit){
			toss = gODT.GetComponent<TextOnSpotScript>();
			toss.isCrit = true;
            if (sender == "drone")
            {
                toss.setScale(0.5f);
            }
		}

        TextOnSpotScript textOnSpot = gODT.GetComponent<TextOnSpotScript>();
        textOnSpot.DisplayText = DTtoDisplay;

        //Horizontal offset
        float xoffset = Random.Range(-0.75f, 0.5f);

		//Vertical offset
        float yoffset = 3.5f;
		// The headshot prefix shows no text and is raised to 4.5, but a mission override below
		// replaces this.
		if (name == "TextOnSpot_Headshot") {
			textOnSpot.DisplayText = string.Empty;
			yoffset++;
		}

        // The GameManager is looked up by tag on every call.
        currentMission = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>().currentMission;
        if (currentMission == "GrandChase")
            yoffset = 1f;
        if (currentMission == "AboveTheSky")
            yoffset = 1.5f;

		// This comes after the mission override, so it always stacks, e.g. a GrandChase crit gets
		// 1 + 2.5 = 3.5.
		if(isCrit){
			yoffset += 2.5f;
		}

        gODT.transform.position = new Vector3(textPos.x + xoffset, textPos.y + yoffset, textPos.z);
    }


    /// <summary>
    /// Names the bar "lifebar" plus position, e.g. "lifebarR1". Only LifebarOnSpot is moved; the
    /// other two keep the prefab's spawn position.
    /// </summary>
    public void createLifeBar(string name, string health, float speed, Vector3 textPos, string position)
    {
        GameObject lifeBar = Instantiate(Resources.Load("Prefabs/" + name)) as GameObject;
        lifeBar.name = "lifebar" + position;

        switch (name){
            case "LifebarOnSpot":
                float yoffset = 4.5f;
                // R1 and L1 bars sit at 3.9 instead of 4.5.
                if(position == "R1" || position == "L1")
                {
                    yoffset -= 0.6f;
                }
                lifeBar.transform.position = new Vector3(textPos.x, textPos.y + yoffset, textPos.z);
                break;
            case "LifebarMiniboss":
                break;
            case "LifebarBoss":
                break;
        }
    }
}
