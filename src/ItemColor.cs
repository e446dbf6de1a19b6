/*
 * Pickup that does the base cleanup and then asks the shooter to create a color, without ending
 * the flying state.
 */
using UnityEngine;

public class ItemColor : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        BallShooter.instance.CreateColor();
    }
}
