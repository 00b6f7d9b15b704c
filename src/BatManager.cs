/*
 * Spawns an effect at the first contact point when it hits an object tagged Player, and reports 10
 * damage to a UiManager, which a coroutine searches for once per frame until one is found.
 */
using UnityEngine;
using System.Collections;

public class BatManager : MonoBehaviour
{
    [SerializeField]
    private GameObject batEffect;

    private UiManager uiManager;

	// Use this for initialization
	void Start ()
    {
        StartCoroutine(FindUiManager());
    }

    IEnumerator FindUiManager()
    {
        uiManager = FindObjectOfType<UiManager>();

        yield return null;

        StopCoroutine(FindUiManager());

        // Not found yet, so search again after the next frame.
        if (uiManager == null)
            StartCoroutine(FindUiManager());
    }
    
    /// <summary>
    /// Damage is skipped while no UiManager has been found, but the effect still appears.
    /// </summary>
    void OnCollisionEnter(Collision _other)
    {
        // プレイヤーに当たった時に攻撃する
        if(_other.gameObject.tag == "Player")
        {
            // エフェクトを出す
            Instantiate(batEffect, _other.contacts[0].point, Quaternion.identity);

            // HPを減らす
            if(uiManager)
                uiManager.OnPlayerDamage(10f, _other.gameObject);
        }
    }
}
