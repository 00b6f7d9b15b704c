/*
 * Holds whether the hero flies; OnNormalState_Activated sets it false.
 */
using UnityEngine;

public class FlyingManager : MonoBehaviour
{
    public bool isFlying;

    public void OnNormalState_Activated()
    {
        isFlying = false;
    }
}
