/*
 * Scrolls a Scrollbar by reticle position: on each of the three known platforms, every frame
 * checks whether the reticle's local x lies in an edge band. If it does, the value moves toward
 * that side, faster nearer the screen edge. The bands are built once in Start from the scrollbar
 * direction, using fixed extents of ±640 horizontally and ±360 vertically.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConsoleScrollManager : MonoBehaviour
{
    /// <summary>
    /// Private, so the step at a band's outer end is fixed at 0.05 of the 0–1 range and cannot be
    /// set in the Inspector.
    /// </summary>
    float ScrollSpeed = 0.05f;

    public Scrollbar ScrollBarConsole;

    public float ScrollPosition;

    float moveSpeed;

    float VerticalMoveSize = 40;
    float HorizontalMoveSize = 290;

    List<Vector2> HoverSections;

    bool isVerticle;

    // Start is called before the first frame update;
    void Start()
    {
        HoverSections = new List<Vector2>();
        ScrollPosition = ScrollBarConsole.value;
        // defineBounds appends rather than replaces, so it must run only once or the list grows
        // past two bands.
        defineBounds();
    }

    // Update is called once per frame
    void Update()
    {
        setScroll();
    }

    void setScroll()
    {
        switch (GameInputManager.targetPlatform)
        {
            case GameInputManager.TargetPlatformType.TargetSwitch:
                checkScrollTypeMove();
                break;
            case GameInputManager.TargetPlatformType.TargetPs4:
                checkScrollTypeMove();
                break;
            case GameInputManager.TargetPlatformType.TargetOther:
                checkScrollTypeMove();
                break;
            default:
                break;
        }
    }

    void checkScrollTypeMove()
    {
        if (isVerticle)
        {
            moveVertical();
        }
        else
        {
            moveHorizontal();
        }
    }

    void defineBounds()
    {
        switch (ScrollBarConsole.direction)
        {
            case Scrollbar.Direction.LeftToRight:
                isVerticle = false;
                break;
            case Scrollbar.Direction.RightToLeft:
                isVerticle = false;
                break;
            case Scrollbar.Direction.BottomToTop:
                isVerticle = true;
                break;
            case Scrollbar.Direction.TopToBottom:
                isVerticle = true;
                break;
            default:
                break;
        }

        if (isVerticle)
        {
            HoverSections.Add(new Vector2(-360, -360 + VerticalMoveSize));
            HoverSections.Add(new Vector2(360 - VerticalMoveSize, 360));

        }
        else
        {
            // Gives bands (-640, -350) and (350, 640); a reticle between -350 and 350 does not
            // scroll.
            HoverSections.Add(new Vector2(-640, -640 + HorizontalMoveSize));
            HoverSections.Add(new Vector2(640 - HorizontalMoveSize, 640));
        }
    }


    void moveHorizontal()
    {


        int sectionSet = -1;

        float input = GameInputManager.ReticleLocalPosition.x;

        if (isBetween(ref sectionSet, input, HoverSections))
        {
            // Each band maps its inner end to 0 and its outer end to ScrollSpeed: the left band
            // from y to x, the right band from x to y.
            moveSpeed = sectionSet == 0 ? mapRange(HoverSections[sectionSet].y, HoverSections[sectionSet].x, 0, ScrollSpeed, input) : mapRange(HoverSections[sectionSet].x, HoverSections[sectionSet].y, 0, ScrollSpeed, input);
            if (sectionSet == 0) { moveSpeed *= -1; }
            // Example: x = 495 in the right band gives (495 - 350) * 0.05 / 290 = 0.025, so the
            // value rises by 0.025 this frame, kept within 0–1.
            ScrollBarConsole.value = Mathf.Clamp(ScrollBarConsole.value + moveSpeed, 0, 1);
            Debug.Log("ScrollBarConsole.value: " + ScrollBarConsole.value);
        }
        else
        {
            // Reset so moveSpeed reads 0 whenever the reticle is outside both bands.
            moveSpeed = 0;
        }
    }

    void moveVertical()
    {
        Debug.Log("MOVE SPEED VERT: " + moveSpeed);

    }

    /// <summary>
    /// Bounds are exclusive and the first matching interval wins; outside every band it returns
    /// false with sectionSet -1.
    /// </summary>
    bool isBetween(ref int sectionSet, float input, List<Vector2> intervals)
    {

        for (int i = 0; i < intervals.Count; i++)
        {
            if (input > intervals[i].x)
            {
                if (input < intervals[i].y)
                {
                    sectionSet = i;
                    return true;
                }
            }
        }
        sectionSet = -1;
        return false;
    }

    /// <summary>
    /// Linear map of s from [a1, a2] onto [b1, b2]; a1 equal to a2 divides by zero.
    /// </summary>
    float mapRange(float a1, float a2, float b1, float b2, float s)
    {
        return b1 + (s - a1) * (b2 - b1) / (a2 - a1);
    }
}
