/*
 * Hides its own Image on Start and lets other code switch it on or off through toggleImage.
 */
using UnityEngine;
using UnityEngine.UI;

public class ToggleImage : MonoBehaviour
{
    public Image img;

	// Use this for initialization
	void Start ()
    {
        img = GetComponent<Image>();
        toggleImage(false);
    }

    public void toggleImage(bool b)
    {
        img.enabled = b;
    }
}
