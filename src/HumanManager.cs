/*
 * A behaviour with no members or messages of its own.
 */
using UnityEngine;

public class HumanManager : MonoBehaviour
{
}
