using UnityEngine;
using UnityEngine.UI;

public class SoulsText : MonoBehaviour
{
    Text s;
    Player p;
    int i0;

	// Use this for initialization
	void Start ()
    {
        s = GetComponent<Text>();
        p = GameObject.FindGameObjectWithTag("Player").GetComponent<Player>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Souls are cast to int before formatting, so fractions are dropped and very large values
        // overflow.
        s.text = ((int)p.souls).numFormat();
    }
}
