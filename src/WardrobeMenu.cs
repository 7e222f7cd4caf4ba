/*
 * Each frame shows the number of wardrobe items held by GameManager, minus three, over a fixed
 * total of 130; for example, 5 items display as "2/130".
 */
using UnityEngine;
using UnityEngine.UI;

public class WardrobeMenu : MonoBehaviour {
	public Text total;
	GameManager gm;
	int currentMinusDefault;
	int totalMinusDefault;

	void Start () {
		gm = GameObject.Find ("GameManager").GetComponent<GameManager> ();
	}

	void Update () {
		currentMinusDefault = gm.wardrobeItems.Count-3;
		totalMinusDefault = WardrobeManager.Instance.widb.Count-1;
		total.text = currentMinusDefault.ToString () + "/130";
	}
}
