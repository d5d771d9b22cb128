/*
 * Extra-moves offer with a cost; MovesIncent falls back to two thirds of moves, rounded up.
 */
using UnityEngine;
using System;

[Serializable]
public class MoreMovesModel
{
    public int moves;
    public int movesIncent;
    public float cost;

    public MoreMovesModel()
    {

    }

    public int MovesIncent
    {
        get
        {
            if (movesIncent > 0) {
                return movesIncent;
            }
            // With 10 moves this gives ceil(6.67) = 7.
            return Mathf.CeilToInt(moves * (2f / 3));
        }
    }
}
