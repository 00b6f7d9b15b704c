/*
 * Logs to the console the name of every trigger or collider this object touches, plus an extra
 * message when that object is tagged Building.
 */
using UnityEngine;

public class RopeFlyingManager : MonoBehaviour
{
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter(Collider other)
    {
        print(other.name);
        if (other.tag == "Building")
        {
            print("Collide with building : " + other.name);
        }        
    }

    private void OnCollisionEnter(Collision other)
    {
        print(other.collider.name);
        if (other.collider.tag == "Building")
        {
            print("Collision with building : " + other.collider.name);
        }        
    }
}
