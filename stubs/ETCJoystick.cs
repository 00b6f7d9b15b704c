// Stand-in for the touch-joystick asset's control, which UiManagerProperties names. Nothing of it is
// called.
using UnityEngine;

public class ETCJoystick : MonoBehaviour
{
}
