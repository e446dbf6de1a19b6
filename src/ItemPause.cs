/*
 * Pickup that first does the base cleanup, then calls SphereController.Pause and ends the flying
 * state.
 */
using UnityEngine;

public class ItemPause : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        SphereController.Pause();
        GameState.EndFlying();
    }
}
