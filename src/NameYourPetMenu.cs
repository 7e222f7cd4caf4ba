/*
 * When the done button is pressed, gives the player's drone the name typed into the text field as
 * it stands, then closes the naming menu and clears the pet drone event flag.
 */
#pragma warning disable 618

using UnityEngine;
using UnityEngine.UI;

public class NameYourPetMenu : MonoBehaviour {

    Player p;
    GameManager gm;

    public Text nameField;

    // Use this for initialization
    void Start () {

        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
        gm = GameObject.FindGameObjectWithTag("GameManager").GetComponent<GameManager>();
    }

    public void doneButton()
    {
        p.droneName = nameField.text;

        gm.closePetDroneCanvas();
        gm.isPetDroneEvent = false;
    }
}
