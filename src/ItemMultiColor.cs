/*
 * Pickup that does the base cleanup and then asks the shooter to create multiple colors, without
 * ending flying.
 */
using UnityEngine;

public class ItemMultiColor : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        BallShooter.instance.CreateMultiColors();
    }
}
