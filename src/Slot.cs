/*
 * Serializable pairing of a Transform with a Sphere reference, with no logic of its own.
 */
using System;
using UnityEngine;

[Serializable]
public class Slot
{
    public Transform transform;
    public Sphere sphere;
}
