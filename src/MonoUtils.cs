/*
 * Holds the coin target and the rain-bomb settings, reached through a static instance.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MonoUtils : MonoBehaviour
{
    public static MonoUtils instance;
    public Transform coinMoveTarget;
    public int numRainBombs = 5;
    public float rainBombGap = 0.5f;
    public float bombRadius = 1.5f;

    void Awake()
    {
        instance = this;
    }

    /// <summary>
    /// Each bomb falls on the chain's head and blows up the balls within bombRadius.
    /// </summary>
    public IEnumerator RainBomb()
    {
        List<Sphere> chain = FindObjectsOfType<SphereController>()[0].spheres;
        for (int i = 0; i < numRainBombs; i++)
        {
            yield return new WaitForSeconds(rainBombGap);
            if (chain.Count == 0)
                yield break;
            Vector3 point = chain[0].transform.position;
            // Chain balls in the built scene sit one unit apart, so with radius 1.5 each bomb
            // takes the head and the ball behind it; FindAll copies first, so MyDestroy can shrink
            // the chain during the loop.
            foreach (Sphere ball in chain.FindAll(ball => (ball.transform.position - point).magnitude < bombRadius))
                ball.MyDestroy();
        }
    }
}
