/*
 * Exposes the last woken MainController through the static instance field.
 */
using UnityEngine;

public class MainController : MonoBehaviour
{
    public static MainController instance;

    void Awake()
    {
        instance = this;
    }
}
