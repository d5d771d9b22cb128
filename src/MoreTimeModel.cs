/*
 * Extra-time offer with a cost; TimeIncent falls back to two thirds of time, rounded up.
 */
using UnityEngine;
using System;

[Serializable]
public class MoreTimeModel
{
    public float time;
    public int timeIncent;
    public float cost;

    public MoreTimeModel()
    {

    }

    public int TimeIncent
    {
        get
        {
            if (timeIncent > 0)
            {
                return timeIncent;
            }
            // With time 20 this gives ceil(13.33) = 14.
            return Mathf.CeilToInt(time * (2f / 3));
        }
    }
}
