/*
 * Returns the flying manager to its normal state when this body collides with a Floor-tagged
 * collider.
 */
using UnityEngine;

public class FlyLandingManager : MonoBehaviour
{
    [SerializeField] private FlyingManager flyingManager;
    
    private void OnCollisionEnter(Collision other)
    {
        if (other.collider.tag == "Floor")
        {
            flyingManager.OnNormalState_Activated();
        }
    }
}
