/*
 * Base pickup. It destroys itself after 10 seconds if untouched. When a Flying Sphere-tagged
 * object enters, it stores that sphere and runs DoTask. The base DoTask removes the item after 0.1
 * s and destroys the sphere, and subclasses call it before adding their own effect.
 */
using UnityEngine;

public class Item : MonoBehaviour
{
    Sphere flyingSphere;
    void Start()
    {
        Invoke("MyDestroy", 10);
    }

    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.tag == "Sphere")
        {
            // Sphere-tagged objects must carry a Sphere component, or reading status throws.
            Sphere sphere = collider.gameObject.GetComponent<Sphere>();
            if (sphere.status == Sphere.Status.Flying)
            {
                this.flyingSphere = sphere;
                DoTask();
            }
        }
    }

    protected virtual void DoTask()
    {
        // The short delay lets subclass code after base.DoTask still use this item's transform.
        Destroy(gameObject, 0.1f);
        flyingSphere.MyDestroy();
    }

    void MyDestroy()
    {
        Destroy(gameObject);
    }
}
