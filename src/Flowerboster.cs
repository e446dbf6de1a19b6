/*
 * Moves a rigidbody with HoaBooter's velocity while vitridung's height stays between HoaBooter's
 * dixuong and dilen. Outside that band it stops, snaps z to 0 and sets nobom. Only while nobom is
 * set does touching a Sphere-tagged collider create a bomb and destroy this object. The static
 * instance refers to whichever copy ran Awake last.
 */
using Spine.Unity;
using UnityEngine;

public class Flowerboster : MonoBehaviour
{
    private Rigidbody rd;
    public Transform vitridung;

    private GameObject VitriBoss;
    public bool nobom = false;
    public static Flowerboster instance;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        rd = GetComponent<Rigidbody>();
    }

    void Update()
    {
        VitriBoss = GameObject.Find("Cannon");

        // Example: with dixuong -3 and dilen 3, a height of -3.5 stops the body here, 4 stops it
        // in the next branch, and 0 keeps it moving.
        if (vitridung.position.y <= HoaBooter.instance.dixuong)
        {
            rd.velocity = Vector3.zero;
            rd.position = new Vector3(rd.position.x, rd.position.y, 0f);
            nobom = true;
        }
        else if (vitridung.position.y >= HoaBooter.instance.dilen && vitridung.position.y > HoaBooter.instance.dixuong)
        {
            rd.velocity = Vector3.zero;
            rd.position = new Vector3(rd.position.x, rd.position.y, 0f);
            nobom = true;
        }
        else
        {
            // x and y come from HoaBooter each frame, while z speed is fixed at -1.5.
            rd.velocity = new Vector3(HoaBooter.instance.velocity.x, HoaBooter.instance.velocity.y, -1.5f);
            nobom = false;
        }
    }

    void OnTriggerEnter(Collider collider)
    {
        GameObject target = collider.gameObject;
        // Contact made before the object has stopped does nothing, because nobom is false while
        // moving.
        if (target.tag == "Sphere" && nobom)
        {
            BallShooter.instance.CreateBomb();
            Destroy(this.gameObject);
        }
    }
}
