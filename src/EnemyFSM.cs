/*
 * Keeps an enemy's health; GetHit subtracts each hit's damage from it.
 */
using UnityEngine;

public class EnemyFSM : MonoBehaviour
{
    public float health;

    public void GetHit(float damage)
    {
        health -= damage;
    }
}
