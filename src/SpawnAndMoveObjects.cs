/*
 * Spawns count copies of the prefab at the first waypoint, one every delay seconds, and walks each
 * along every waypoint before sending it OnMoveComplete.
 */
using System.Collections;
using UnityEngine;

public class SpawnAndMoveObjects : MonoBehaviour
{
    public GameObject prefab;
    public int count = 3;
    public float delay = 0.1f;
    public float speed = 8;
    Vector3[] waypoints;

    public void SetWaypoints(Vector3[] waypoints)
    {
        this.waypoints = waypoints;
    }

    public IEnumerator DoTask()
    {
        Vector3[] points = waypoints;
        for (int i = 0; i < count; i++)
        {
            StartCoroutine(Move(Instantiate(prefab, points[0], Quaternion.identity), points));
            yield return new WaitForSeconds(delay);
        }
    }

    IEnumerator Move(GameObject obj, Vector3[] points)
    {
        foreach (Vector3 point in points)
            while (obj.transform.position != point)
            {
                // At speed 8 and 0.02 s frames, each step is 0.16 units; MoveTowards lands exactly
                // on the point, so the != test ends.
                obj.transform.position = Vector3.MoveTowards(obj.transform.position, point, speed * Time.deltaTime);
                yield return null;
            }
        obj.SendMessage("OnMoveComplete");
    }
}
