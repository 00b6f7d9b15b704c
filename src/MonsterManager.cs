/*
 * An empty behaviour: no fields, methods or messages.
 */
using UnityEngine;

public class MonsterManager : MonoBehaviour
{
}
