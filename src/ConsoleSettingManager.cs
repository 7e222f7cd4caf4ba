/*
 * At start, on each of the three known console platforms, hides every object in disableObjects and
 * moves WarningBox to a fixed local position. For any other platform value it only hides the
 * sensitivity slider.
 */
using UnityEngine;
using UnityEngine.UI;
public class ConsoleSettingManager : MonoBehaviour
{
    public GameObject[] disableObjects;
    public RectTransform WarningBox;
    public RectTransform DeleteButton;
    public GameObject sensitivitySlider;
    // Start is called before the first frame update
    void Start()
    {
        setSettings();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void setSettings()
    {
        switch (GameInputManager.targetPlatform)
        {
            case GameInputManager.TargetPlatformType.TargetSwitch:
            hideDisable();
            moveRects();
                break;
            case GameInputManager.TargetPlatformType.TargetPs4:
           hideDisable();
            moveRects();
                break;
            case GameInputManager.TargetPlatformType.TargetOther:
          hideDisable();
            moveRects();
                break;
            default:
            sensitivitySlider.SetActive(false);
                break;
        }
    }

    void hideDisable()
    {
        // A null entry throws here, stopping later entries from being hidden and moveRects from
        // running.
        foreach(GameObject o in disableObjects)
        {
            o.SetActive(false);
        }
    }
    public void moveRects()
    {

        // Position is local to WarningBox's parent, with z set to 0.
        WarningBox.localPosition = new Vector3(44.6f, -112.1f, 0);
    }
}
