/*
 * Fills a drone tooltip's texts once at Start from the player's drone name, attack, attack speed
 * and critical, using "Circuit" when the name is null or empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class DroneToolTipCanvas : MonoBehaviour {

    public Text droneName;
    public Text atk;
    public Text atkSpeed;
    public Text crit;
    private Player p;

    public CanvasGroup cg;

    private static DroneToolTipCanvas _instance;
    public static DroneToolTipCanvas Instance
    {
        get
        {
            // Lazily finds the scene's copy and caches it; if none exists it returns null and
            // searches again on the next access.
            if (_instance == null)
            {
                _instance = GameObject.FindObjectOfType<DroneToolTipCanvas>();
            }
            return _instance;
        }
    }

    void Start()
    {
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();

        droneName.text = p.droneName;
        if (string.IsNullOrEmpty(p.droneName))
        {
            droneName.text = "Circuit";
        }


        atk.text = "ATK " + p.droneAttack.ToString();
        atkSpeed.text = "ATK SPD " + p.droneAttackSpeed.ToString() + "s";
        crit.text = "CRIT " + p.droneCritical.ToString();
    }
}
