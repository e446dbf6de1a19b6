/*
 * Pickup that does the base cleanup and then asks the shooter to create a bomb, without ending the
 * flying state.
 */
using UnityEngine;

public class ItemBomb : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        BallShooter.instance.CreateBomb();
    }
}
