/*
 * Shows a floating text that is refreshed from DisplayText every frame and, unless permanent,
 * destroyed after DestroyAfter seconds. Normal texts drift upward 5 units per second. Crit texts
 * use a larger font, show the crit image and stay in place.
 */
using UnityEngine;
using UnityEngine.UI;

public class TextOnSpotScript : MonoBehaviour
{
    public Image critImage;
    public string DisplayText;
    public Text TextPrefab;
    public Text Crit;
    public float DestroyAfter;
    private float Timer;
    public bool isPermanent;
    public bool isCrit;

    // Use this for initialization
    void Start()
    {
        if(critImage)
            critImage.enabled = false;
        Timer = DestroyAfter;
        TextPrefab = GetComponentInChildren<Text>();

        if (isCrit)
        {
            TextPrefab.fontSize = 155;
            if(critImage)
                 critImage.enabled = true;
        }
    }

    public void setScale(float _scale)
    {
        transform.localScale = new Vector3(_scale, _scale, _scale);
    }

    // Update is called once per frame
    void Update()
    {
        // A null DisplayText leaves whatever the child Text already shows.
        if (DisplayText != null)
        {
            TextPrefab.text = DisplayText;
        }

        if (!isPermanent)
        {
            Timer -= Time.deltaTime;

            // With DestroyAfter at 1.5, the object lives for about 1.5 seconds before it is
            // destroyed.
            if (Timer < 0)
            {
                Destroy(this.gameObject);
            }

            if (!isCrit)
            {
                transform.Translate(Vector3.up * 5 * Time.deltaTime);
            }
        }
    }
        
}
