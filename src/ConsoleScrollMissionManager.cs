/*
 * Scrolls the mission list's Scrollbar by gaze: with gaze input, each frame the reticle's local x
 * is tested against two edge bands. Inside one, the value moves toward that side, faster nearer
 * the screen edge. After each move, missionSectionScrillbar.barConsoleMove is called. defineBounds
 * rebuilds the bands every frame from the scrollbar direction and GameInputManager.maxScreenXPos.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ConsoleScrollMissionManager : MonoBehaviour
{
    /// <summary>
    /// Largest change to the 0–1 scrollbar value per frame, reached at a band's outer end.
    /// </summary>
    public float ScrollSpeed = 0.001f;

    public Scrollbar ScrollBarConsole;

    float ScrollPosition;

    float moveSpeed;

    float VerticalMoveSize = 40;
    /// <summary>
    /// Each horizontal band spans this fraction of maxScreenXPos; the 310 below is replaced on the
    /// first horizontal defineBounds call.
    /// </summary>
    float HorizontalMoveSizePrecent = 0.48f;
    float HorizontalMoveSize = 310;

    List<Vector2> HoverSections;
    /// <summary>
    /// Must be assigned, since it is called on every frame the reticle is inside a band.
    /// </summary>
    public MissionSelectionScrollbar missionSectionScrillbar;

    bool isVerticle;

    // Start is called before the first frame update;
    void Start()
    {
        HoverSections = new List<Vector2>();
        ScrollPosition = ScrollBarConsole.value;
        defineBounds();
    }

    // Update is called once per frame
    void Update()
    {
        // Rebuilding every frame lets the bands follow later changes to the scrollbar direction or
        // to maxScreenXPos.
        defineBounds();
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
            // The count checks keep the list at two entries, replacing them in place on later
            // calls instead of appending every frame.
            if (HoverSections.Count < 1)
            {
                HoverSections.Add(new Vector2(-360, -360 + VerticalMoveSize));
            }
            else
            {
                HoverSections[0] = new Vector2(-360, -360 + VerticalMoveSize);
            }

            if (HoverSections.Count < 2)
            {
                HoverSections.Add(new Vector2(360 - VerticalMoveSize, 360));
            }
            else
            {
                HoverSections[1] = new Vector2(360 - VerticalMoveSize, 360);
            }

        }
        else
        {
            // Example: if maxScreenXPos were 640, each band is 307.2 wide, giving (-641, -333.8)
            // and (333.8, 641); the extra 1 keeps a reticle exactly at the edge inside the
            // exclusive bounds.
            HorizontalMoveSize = HorizontalMoveSizePrecent * GameInputManager.maxScreenXPos;

            if (HoverSections.Count < 1)
            {
                HoverSections.Add(new Vector2(-(GameInputManager.maxScreenXPos + 1), -(GameInputManager.maxScreenXPos + 1) + HorizontalMoveSize));
            }
            else
            {
                HoverSections[0] = new Vector2(-(GameInputManager.maxScreenXPos + 1), -(GameInputManager.maxScreenXPos + 1) + HorizontalMoveSize);
            }

            if (HoverSections.Count < 2)
            {
                HoverSections.Add(new Vector2((GameInputManager.maxScreenXPos + 1) - HorizontalMoveSize, (GameInputManager.maxScreenXPos + 1)));
            }
            else
            {
                HoverSections[1] = new Vector2((GameInputManager.maxScreenXPos + 1) - HorizontalMoveSize, (GameInputManager.maxScreenXPos + 1));
            }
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
                // The left band is mapped from inner end y to outer end x, then negated; with the
                // bands above, x = -500 gives about -0.00054.
                moveSpeed = mapRange(HoverSections[sectionSet].y, HoverSections[sectionSet].x, 0, ScrollSpeed, input);
                moveSpeed *= -1;
            }
            else if (sectionSet == 1)
            {
                moveSpeed = mapRange(HoverSections[sectionSet].x, HoverSections[sectionSet].y, 0, ScrollSpeed, input);
            }

            // Clamped to 0–1, the Scrollbar value range, so holding gaze at an edge stops at the
            // end.
            ScrollPosition = Mathf.Clamp(ScrollBarConsole.value + moveSpeed, 0, 1);
            ScrollBarConsole.value = ScrollPosition;
           // Runs only after the value has changed, so it sees the new position; it is not called
           // when the reticle is outside the bands.
           missionSectionScrillbar.barConsoleMove();

        }
    }

    void moveVertical()
    {
    }

    /// <summary>
    /// Bounds are exclusive and the first matching interval wins; the gap between bands returns
    /// false with sectionSet -1, so no scroll is applied.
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
