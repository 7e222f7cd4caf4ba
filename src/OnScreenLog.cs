/*
 * Unity component with an empty public constructor and no other behaviour.
 */
using UnityEngine;

public class OnScreenLog : MonoBehaviour
    {

    public OnScreenLog()
    {
    }

}
