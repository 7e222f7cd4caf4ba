/*
 * Swaps each UI image's sprite for the set that matches GameInputManager.targetPlatform, once at
 * start, and can also tint every image with one colour.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConsoleImageManager : MonoBehaviour
{
    public List<Image> UIImages;
    public List<Sprite> UISpritesSwitch;
    public List<Sprite> UISpritesPs4;
    public List<Sprite> UISpritesOther;
    /// <summary>
    /// When true, every swapped image also gets OverRrideColor; when false, colours stay as set in
    /// the scene.
    /// </summary>
    public bool CanSetColor;
    public Color OverRrideColor;
    // Start is called before the first frame update
    void Start()
    {
        setImage();
    }

    // Update is called once per frame
    void Update()
    {
    }

    void setImage()
    {
        switch (GameInputManager.targetPlatform)
        {
            case GameInputManager.TargetPlatformType.TargetSwitch:
                replaceImageWith(UISpritesSwitch);
                break;
            case GameInputManager.TargetPlatformType.TargetPs4:
                replaceImageWith(UISpritesPs4);
                break;
            case GameInputManager.TargetPlatformType.TargetOther:
                replaceImageWith(UISpritesOther);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Images and sprites are paired by position, so the chosen list needs at least as many entries
    /// as UIImages; sprite i goes to image i and extra sprites are ignored.
    /// </summary>
    void replaceImageWith(List<Sprite> UIReplacers)
    {
        int index = 0;
        foreach (Image newImage in UIImages)
        {
            UIImages[index].sprite = UIReplacers[index];
            if (CanSetColor)
            {
                UIImages[index].color = OverRrideColor;
            }
            index++;
        }
    }
}
