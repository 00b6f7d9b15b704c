/*
 * A behaviour that declares nothing beyond MonoBehaviour.
 */
using UnityEngine;

public class RobotManager : MonoBehaviour
{
}
