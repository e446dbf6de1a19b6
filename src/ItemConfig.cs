/*
 * Serializable item tuning values, embedded in Attacks. Only the defaults are defined here.
 */
using System;
using UnityEngine;

[Serializable]
public class ItemConfig
{
    public int maxItems = 5;
    public float randomCoef = 30.0f;
    public int minExplodeBalls = 4;
    public float gapTime = 11.0f;
}
