/*
 * Hides its own GameObject at start when the current mission is one of the four checked by name,
 * and leaves it active otherwise.
 */
using UnityEngine;

public class ReplayDisable : MonoBehaviour {

    GameManager gm;

	// Use this for initialization
	void Start () {
        // Needs an object tagged GameManager when Start runs.
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
        bool enableBool = true;
        if (gm.currentMission == "JonahStory"){
            enableBool = false;
        }
        if (gm.currentMission == "AttackOfTheTomatoes"){
            enableBool = false;
        }
        if (gm.currentMission == "BachelorsDelight"){
            enableBool = false;
        }
        if (gm.currentMission == "EliteFightClub"){
            enableBool = false;
        }
        gameObject.SetActive(enableBool);
	}
}
