/*
 * Moves this object each frame toward HoaBooter's target at speed units per second. It becomes
 * armed only once it sits on the target, and then a Sphere-tagged contact creates a bomb and
 * destroys the object.
 */
using UnityEngine;

public class Flowerdan : MonoBehaviour
{
    public float speed;
    public bool nobom = false;
    public static Flowerdan instance;
    void Start()
    {

    }

    void Update()
    {
        // Unity's Vector3 equality is approximate, and MoveTowards lands exactly on the target, so
        // this branch is reached.
        if (transform.position == HoaBooter.instance.target.position)
        {
            nobom = true;
        }
        else
        {
            // Example: speed 2 at a 0.016 s frame gives a 0.032 step, and MoveTowards never
            // overshoots the target.
            float step = speed * Time.deltaTime;
            transform.position = Vector3.MoveTowards(transform.position, HoaBooter.instance.target.position, step);
            nobom = false;
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        GameObject target = collider.gameObject;
        if (target.tag == "Sphere" && nobom)
        {
            BallShooter.instance.CreateBomb();
            Destroy(this.gameObject);
        }
    }
}
