/*
 * Pickup that first does the base cleanup, then calls SphereController.Backward and ends the
 * flying state.
 */
using UnityEngine;

public class ItemBackward : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        SphereController.Backward();
        GameState.EndFlying();
    }
}
