/*
 * On Start, deactivates every object in SocalIcons when DisplayIcons is false; otherwise the icons
 * are left unchanged.
 */
using UnityEngine;

public class SocialMediaController : MonoBehaviour
{
	//Vars
	public GameObject[] SocalIcons;
	public bool DisplayIcons = true;

	// Use this for initialization
	void Start () {
		if (DisplayIcons == false){
			disableIcons();
		}
	}

	void disableIcons(){
		foreach (GameObject socialIcon in SocalIcons){
			socialIcon.SetActive(false);	
		}
	}

}
