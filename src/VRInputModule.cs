using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Feeds a gaze position and joystick button 0 into the UI event system as if they were the mouse
/// pointer and left button.
/// </summary>
public class VRInputModule : StandaloneInputModule
{
    Vector2 m_cursorPos; // ← This is what will be updated by your gaze ray-cast intersection position
    private readonly MouseState m_MouseState = new MouseState();

    public void UpdateCursorPosition(Vector2 a_pos)
    {
        // Only the stored value changes here; the pointer picks it up on the next call to
        // GetMousePointerEventData.
        m_cursorPos = a_pos; // ← Call this function whenever your gaze ray-cast position changes
    }

    protected bool GetPointerData(int id, out PointerEventData data, bool create)
    {
        // Returns true only when a new entry was made; an existing entry is handed back with
        // false, and with create false a missing id leaves data null.
        if (!m_PointerData.TryGetValue(id, out data) && create)
        {
            data = new PointerEventData(eventSystem) { pointerId = id, };
            m_PointerData.Add(id, data);
            return true;
        }
        return false;
    }

    private void CopyFromTo(PointerEventData from, PointerEventData to)
    {
        // Copies only the fields that later steps read, so the right and middle pointers keep
        // their own object and button value.
        to.position = from.position;
        to.delta = from.delta;
        to.scrollDelta = from.scrollDelta;
        to.pointerCurrentRaycast = from.pointerCurrentRaycast;
    }

    protected override MouseState GetMousePointerEventData(int id = 0)
    {
        // Set up some aliases for easy referencing
        PointerEventData leftData;
        // The returned flag matters: a new pointer gets its position set to the cursor first, so
        // its first delta is zero, not the cursor's offset from the origin.
        var created = GetPointerData(kMouseLeftId, out leftData, true);

        // Reset the data
        leftData.Reset();

        if (created)
        {
            // If the pointer was just created initialize it's position.
            // Note: If you update position every frame (a fake position) you will not be able to drag some UI
            // elements like scroll bars. 
            leftData.position = m_cursorPos;
        }

        Vector2 pos = m_cursorPos;
        // Delta is taken before the position is overwritten, so it measures movement since the
        // last frame, which drag handlers need.
        leftData.delta = pos - leftData.position;
        leftData.position = pos;
        leftData.scrollDelta = Input.mouseScrollDelta;

        eventSystem.RaycastAll(leftData, m_RaycastResultCache);
        var raycast = FindFirstRaycast(m_RaycastResultCache);
        leftData.pointerCurrentRaycast = raycast;
        // The cache is shared, so it is cleared once the first hit is kept, ready for the next
        // raycast.
        m_RaycastResultCache.Clear();

        // Copy the data to the right button. 
        /// You have to DEEP COPY IT because OTHERWISE 2 CD CLASSES ARE USING THE SAME POINTER! 
        /// ONE CLICK REGISTERS TWICE!
        PointerEventData rightData;
        GetPointerData(kMouseRightId, out rightData, true);
        // Each button keeps its own PointerEventData; sharing one object would let one click
        // register on two buttons.
        CopyFromTo(leftData, rightData);
        rightData.button = PointerEventData.InputButton.Right;

        PointerEventData middleData;
        GetPointerData(kMouseMiddleId, out middleData, true);
        CopyFromTo(leftData, middleData);
        middleData.button = PointerEventData.InputButton.Middle;

        // Obtain the state of Left mouse button from your ray-cast system.
        var buttonState = PointerEventData.FramePressState.NotChanged;
        // If button 0 goes down and up in the same frame, both are reported.
        if (Input.GetKeyDown(KeyCode.Joystick1Button0))
        {
            buttonState = Input.GetKeyUp(KeyCode.Joystick1Button0) ? PointerEventData.FramePressState.PressedAndReleased : PointerEventData.FramePressState.Pressed;
        }
        else if (Input.GetKeyUp(KeyCode.Joystick1Button0))
        {
            buttonState = PointerEventData.FramePressState.Released;
        }

        // This is most important part of this script: the left button state for the current frame is packed together with the 
        // ray-cast hit position (that was CPd from cursor position fed by our gaze position feed), that gets stored in our left button properties.
        m_MouseState.SetButtonState(PointerEventData.InputButton.Left, buttonState, leftData);

        // This we leave unchanged if you'd like to get mouse events as well form the right one, and middle respectively.
        m_MouseState.SetButtonState(PointerEventData.InputButton.Right, StateForMouseButton(1), rightData);
        // Right and middle still follow the real mouse buttons, while left follows the controller.
        m_MouseState.SetButtonState(PointerEventData.InputButton.Middle, StateForMouseButton(2), middleData);
        return m_MouseState;
    }
}
