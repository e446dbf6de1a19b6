/*
 * Serializable data containers. Each Attack is one entry in the attacks list of an Attacks
 * ScriptableObject asset, which also holds the shooter type, the path and scene references, speed,
 * item tuning and scoring numbers. The only logic here is the default field values.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class Attack
{
    public string listBalls;
    public int ballFrom;
    public int ballTo;
    public float delay;
    public int numHidden;
    public int numBlack;
}

[Serializable]
public class Attacks : ScriptableObject
{
    public ItemConfig itemConfig;
    public List<Attack> attacks;
    public BallShooter.Type shooterType;
    public Transform cannonPosition;
    public float speed = 0.5f;
    public int numPaths = 1;
    public GameObject quad;
    public GameObject paths;

    public int maxSameBalls = 4;
    public int sameBallCoef = 200;
    public int score = 2000;
}
