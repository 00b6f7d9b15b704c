/*
 * Subtracts damage from the stored health and shows the result as text, so 100 less 10 shows 90.
 */
using UnityEngine;

public class UiManager : MonoBehaviour
{
    public UiManagerProperties properties;

    public void OnPlayerDamage(float damage, GameObject player)
    {
        properties.playerHealth -= damage;
        properties.playerHealthBar.text = properties.playerHealth.ToString();
    }
}
