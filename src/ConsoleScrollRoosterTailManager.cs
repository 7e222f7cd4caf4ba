/*
 * Scrolls a vertical Scrollbar by gaze: with gaze input, each frame the reticle's local y is
 * tested against a lower and an upper band. Inside one, the value moves down or up, faster nearer
 * the screen edge. Bands are sized once in Start from GameInputManager.maxScreenYPos, the upper
 * taking 56% of it and the lower 50%. checkScrollTypeMove acts only when the scrollbar is
 * vertical.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConsoleScrollRoosterTailManager : MonoBehaviour
{
    public ScrollRect ContentScrollRrect;
    public Scrollbar ScrollBarConsole;

    /// <summary>
    /// Overwritten in Start with the scrollbar's current value, then kept equal to the value after
    /// each move.
    /// </summary>
    public float ScrollPosition = 1;

    public float ScrollSpeed = 0.001f;

    float moveSpeed;

    /// <summary>
    /// The upper band is wider than the lower one, so the scroll-up zone reaches further toward the
    /// centre.
    /// </summary>
    float VerticalMoveSizeUpperPrecent = 0.56f;
    float VerticalMoveSizeUpper = 200;

    float VerticalMoveSizeLowerPrecent = 0.50f;
    float VerticalMoveSizeLower = 180;

    float HorizontalMoveSize = 310;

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
        switch (GameInputManager.targetInput)
        {
            case GameInputManager.TargetControlInput.inputGaze:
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
            VerticalMoveSizeUpper = VerticalMoveSizeUpperPrecent * GameInputManager.maxScreenYPos;
            VerticalMoveSizeLower = VerticalMoveSizeLowerPrecent * GameInputManager.maxScreenYPos;
            // Example: if maxScreenYPos were 360, the bands are (-361, -181) and (159.4, 361); the
            // extra 1 keeps a reticle exactly at the edge inside the exclusive bounds.
            HoverSections.Add(new Vector2(-(GameInputManager.maxScreenYPos + 1), -(GameInputManager.maxScreenYPos + 1) + VerticalMoveSizeLower));
            HoverSections.Add(new Vector2((GameInputManager.maxScreenYPos + 1) - VerticalMoveSizeUpper, (GameInputManager.maxScreenYPos + 1)));

        }
        else
        {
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
            if (sectionSet == 0)
            {
                moveSpeed = mapRange(HoverSections[sectionSet].y, HoverSections[sectionSet].x, 0, ScrollSpeed, input);
                moveSpeed *= -1;
            }
            else if (sectionSet == 1)
            {
                moveSpeed = mapRange(HoverSections[sectionSet].x, HoverSections[sectionSet].y, 0, ScrollSpeed, input);
            }

            ScrollPosition = Mathf.Clamp(ScrollBarConsole.value + moveSpeed, 0, 1);
            ScrollBarConsole.value = ScrollPosition;

        }
    }

    void moveVertical()
    {

        // Zero steps lets the value move continuously, so per-frame changes near 0.001 are not
        // snapped to step positions.
        ScrollBarConsole.numberOfSteps = 0;
        int sectionSet = -1;

        float input = GameInputManager.ReticleLocalPosition.y;

        if (isBetween(ref sectionSet, input, HoverSections))
        {
            if (sectionSet == 0)
            {
                // The lower band is mapped from inner end y to outer end x, then negated, so
                // looking lower reduces the value.
                moveSpeed = mapRange(HoverSections[sectionSet].y, HoverSections[sectionSet].x, 0, ScrollSpeed, input);
                moveSpeed *= -1;
            }
            else if (sectionSet == 1)
            {
                // Example: y = 260 in the upper band above gives (260 - 159.4) * 0.001 / 201.6 ≈
                // 0.0005 added to the value.
                moveSpeed = mapRange(HoverSections[sectionSet].x, HoverSections[sectionSet].y, 0, ScrollSpeed, input);
            }

            // Clamped to 0–1, the Scrollbar value range.
            ScrollPosition = Mathf.Clamp(ScrollBarConsole.value + moveSpeed, 0, 1);
            ScrollBarConsole.value = ScrollPosition;

        }
        else
        {
            // Reset so moveSpeed reads 0 whenever the reticle is outside both bands.
            moveSpeed = 0;
        }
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

    float mapRange(float a1, float a2, float b1, float b2, float s)
    {
        return b1 + (s - a1) * (b2 - b1) / (a2 - a1);
    }
}
