/*
 * Pickup that does the base cleanup, ends the flying state, and then runs the RainBomb coroutine
 * on MonoUtils.
 */
using UnityEngine;

public class ItemRainBomb : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        GameState.EndFlying();
        MonoUtils.instance.StartCoroutine(MonoUtils.instance.RainBomb());
    }
}
