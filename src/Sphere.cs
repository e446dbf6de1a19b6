/*
 * A ball's colour and special flags; MyDestroy removes it from every chain list before destroying
 * its object.
 */
using UnityEngine;

public class Sphere : MonoBehaviour
{
    public enum Status { Idle, Flying }

    public Status status;
    public int color;
    public bool isBomb;
    public bool isMultiColor;

    public void MyDestroy()
    {
        foreach (SphereController chain in FindObjectsOfType<SphereController>())
            chain.spheres.Remove(this);
        Destroy(gameObject);
    }
}
