/*
 * Pickup that, after the base cleanup, sends a coin along three waypoints from this item to the
 * coin target using the SpawnAndMoveObjects component on MainController, then ends the flying
 * state.
 */
using UnityEngine;

public class ItemCoin : Item
{
    protected override void DoTask()
    {
        base.DoTask();
        Vector3 point1 = CUtils.GetMiddlePoint(transform.position, MonoUtils.instance.coinMoveTarget.position, 0.5f);
        Vector3 point2 = CUtils.GetMiddlePoint(transform.position, MonoUtils.instance.coinMoveTarget.position, -0.5f);
        // Of the two candidates made with offsets +0.5 and -0.5, the one with the smaller
        // magnitude, nearer the world origin, becomes the middle waypoint.
        Vector3 middlePoint = point1.magnitude < point2.magnitude ? point1 : point2;
        SpawnAndMoveObjects util = MainController.instance.gameObject.GetComponent<SpawnAndMoveObjects>();
        // Every waypoint is shifted one unit along negative z from its source point.
        util.SetWaypoints(new Vector3[] {
            transform.position - Vector3.forward,
            middlePoint - Vector3.forward,
            MonoUtils.instance.coinMoveTarget.position - Vector3.forward
        });
        util.StartCoroutine(util.DoTask());
        GameState.EndFlying();
    }
}
