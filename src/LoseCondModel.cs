/*
 * Serializable lose-condition limits for a level; redCards defaults to 1 and the rest to 0.
 */
using System;
[Serializable]
public class LoseCondModel
{
    public int moves;
    public int ownGoals;
    public int time;
    public int redCards = 1;
}
