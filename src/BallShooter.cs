/*
 * Fires the slot's ball toward a tap point and reloads from the prefab straight away. A static
 * flag makes Shoot do nothing while a shot is in the air. The Create methods change the newly
 * loaded ball.
 */
using UnityEngine;

public class BallShooter : MonoBehaviour
{
    public enum Type { Bottom, Center }

    public static BallShooter instance;
    public Slot slot;
    public GameObject ballPrefab;
    public float speed = 10;
    public int numColors = 4;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        Load();
    }

    void Load()
    {
        slot.sphere = Instantiate(ballPrefab, slot.transform.position, Quaternion.identity).GetComponent<Sphere>();
    }

    public void Shoot(Vector3 target)
    {
        if (GameState.isFlying)
            return;
        slot.sphere.status = Sphere.Status.Flying;
        slot.sphere.GetComponent<Rigidbody>().velocity = Vector3.Normalize(target - slot.transform.position) * speed;
        GameState.isFlying = true;
        // Loading right after the shot means the Create methods act on the next ball, not the one
        // in flight.
        Load();
    }

    // The items calling these consume the shot, so flying ends here.
    public void CreateBomb()
    {
        slot.sphere.isBomb = true;
        GameState.EndFlying();
    }

    public void CreateColor()
    {
        // With 4 colours, colour 3 wraps to 0 and colour 0 becomes 1.
        slot.sphere.color = (slot.sphere.color + 1) % numColors;
        GameState.EndFlying();
    }

    public void CreateMultiColors()
    {
        slot.sphere.isMultiColor = true;
        GameState.EndFlying();
    }
}
