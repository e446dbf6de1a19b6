/*
 * Moves every chain ball along x each frame unless the chain is paused; the static Pause and
 * Backward restart timed windows on every chain in play.
 */
using System.Collections.Generic;
using UnityEngine;

public class SphereController : MonoBehaviour
{
    public List<Sphere> spheres = new List<Sphere>();
    public float speed = 0.5f;
    public float pauseTime = 3;
    public float backwardTime = 2;
    float pauseEnd;
    float backwardEnd;

    void Update()
    {
        // Pause wins over Backward: a backward window that runs out while paused is used up
        // without moving the chain.
        if (Time.time < pauseEnd)
            return;
        foreach (Sphere sphere in spheres)
            sphere.transform.position += new Vector3(Time.time < backwardEnd ? -speed : speed, 0, 0) * Time.deltaTime;
    }

    public static void Pause()
    {
        foreach (SphereController chain in FindObjectsOfType<SphereController>())
            chain.pauseEnd = Time.time + chain.pauseTime;
    }

    public static void Backward()
    {
        foreach (SphereController chain in FindObjectsOfType<SphereController>())
            chain.backwardEnd = Time.time + chain.backwardTime;
    }
}
