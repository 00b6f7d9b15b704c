/*
 * Both end handlers, for a flight or a climb, reset the shared static rope state to Normal.
 */
using UnityEngine;

public class RopeHeroManager : MonoBehaviour
{
    public void OnEndFly()
    {
        RopeHeroStateManager.currentRopeState = RopeState.Normal;
    }

    public void OnEndClimb()
    {
        RopeHeroStateManager.currentRopeState = RopeState.Normal;
    }
}
