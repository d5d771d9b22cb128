/*
 * Serializable idle rules for a level: a float threshold and two integer penalties.
 */
using System;

[Serializable]
public class LevelRulesModel
{
    public float idleTime;
    public int idleTimeMovePenalty;
    public int idleTimeTimePenalty;
}
