/*
 * Removes the coin's GameObject as soon as something calls OnMoveComplete on it.
 */
using UnityEngine;

public class Coin : MonoBehaviour
{
    void OnMoveComplete()
    {
        Destroy(gameObject);
    }
}
