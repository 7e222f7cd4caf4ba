/*
 * Replaces the text of each UI Text field with the string for the current
 * GameInputManager.targetPlatform, once at start; any other platform value leaves the texts
 * unchanged.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public class ConsoleTextManager : MonoBehaviour
{
    public List<Text> UITexts;
    public List<string> UIInfoSwich;
    public List<string> UIInfoPs4;
    public List<string> UIInfoOther;

    // Start is called before the first frame update;
    void Start()
    {
        setText();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void setText()
    {
        switch (GameInputManager.targetPlatform)
        {
            case GameInputManager.TargetPlatformType.TargetSwitch:
                replaceTextWith(UIInfoSwich);
                break;
            case GameInputManager.TargetPlatformType.TargetPs4:
                replaceTextWith(UIInfoPs4);
                break;
            case GameInputManager.TargetPlatformType.TargetOther:
                replaceTextWith(UIInfoOther);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Texts and strings are paired by position: string i goes to text i, so the chosen list needs
    /// at least as many entries as UITexts, and extra strings are ignored.
    /// </summary>
    void replaceTextWith(List<string> UIInfo)
    {
        int index = 0;
        foreach (Text txt in UITexts)
        {
            UITexts[index].text = UIInfo[index];
            index++;
        }
    }

   
}
