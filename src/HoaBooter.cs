/*
 * Fires a bullet prefab on a repeating timer and holds the band limits, target and velocity that
 * the flower objects read through the static instance. Start schedules Reload after
 * delayBeforeFiring. Reload sets canshoot, Update consumes it once to play the shot animation, and
 * a coroutine spawns the bullet half a second later and schedules the next Reload.
 */
using Spine.Unity;
using System.Collections;
using UnityEngine;

public class HoaBooter : MonoBehaviour
{
    public static HoaBooter instance;
    public float delayBeforeFiring = 2;
    private Vector3 BosterSpawnPos;
    public GameObject BosterBullet;
    public Transform positionboster;
    private bool canshoot;
    public float dilen;
    public float dixuong;
    public Transform target;
    public Vector3 velocity;
    public SkeletonAnimation skeletonAnimation;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        canshoot = false;
        // The spawn point is read once here, so later moves of the Danposi child do not change
        // where bullets appear.
        BosterSpawnPos = transform.FindChild("Danposi").position;
        Invoke("Reload", delayBeforeFiring);
    }

    private void Reload()
    {
        canshoot = true;
    }

    void Update()
    {
        if (canshoot)
        {
            BosterBullets();
            // Clearing the flag right away stops Update from firing again every frame while the
            // coroutine is waiting.
            canshoot = false;
        }
    }

    public void BosterBullets()
    {
        Vector3 pos = positionboster.position - Vector3.forward * 0.3f;
        pos = new Vector3(pos.x, pos.y, -1.5f);
        skeletonAnimation.state.SetAnimation(0, "ban", false);
        // The looping idle animation is queued to run after the one-shot "ban" animation ends.
        skeletonAnimation.state.AddAnimation(0, "idle", true, 0f);
        StartCoroutine(ScheduleSpawn());
    }
    IEnumerator ScheduleSpawn()
    {
        yield return new WaitForSeconds(0.5f);
        Instantiate(BosterBullet, BosterSpawnPos, Quaternion.identity);
        // Example: with a delay of 2, shots start at 2 s, a bullet appears at 2.5 s, the next shot
        // starts at 4.5 s and its bullet appears at 5 s.
        Invoke("Reload", delayBeforeFiring);
    }
}
