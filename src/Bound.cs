/*
 * A trigger volume: a sphere that leaves it while still Flying is destroyed, and the flying state
 * is ended.
 */
using UnityEngine;

public class Bound : MonoBehaviour
{
    void OnTriggerExit(Collider collider)
    {
        Sphere sphere = collider.gameObject.GetComponent<Sphere>();
        if (sphere != null && sphere.status == Sphere.Status.Flying)
        {
            sphere.MyDestroy();
            GameState.EndFlying();
        }
    }
}
