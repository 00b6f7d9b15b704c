/*
 * Damages enemies on physical collision: the punch sound plays first, then damageAmount is passed
 * to the struck object's EnemyFSM.
 */
using UnityEngine;

public class PunchKickManager : MonoBehaviour
{
    public float damageAmount;
    public AudioManager audioManager;

    void Start()
    {
    }

    private void OnTriggerEnter(Collider _other)
    {
        if (_other.tag == "Enemy")
        {
        }
    }

    private void OnCollisionEnter(Collision _other)
    {
        if (_other.collider.CompareTag("Enemy"))
        {
            audioManager.Play(SoundNameManager.PunchAttack);
            _other.gameObject.GetComponent<EnemyFSM>().GetHit(damageAmount);
        }
    }
}
