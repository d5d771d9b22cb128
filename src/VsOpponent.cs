/*
 * Holds the current versus opponent: its players, its gear and a simulated answer to the rematch
 * question. Init must run before use; it resets the rematch promise and the player cursor, loads
 * each player, orders them and registers the gear. NextPlayer cycles through the ordered players.
 * Rematch settles a single promise per Init, shifting a running calibration value by each result.
 */
using System.Collections.Generic;
using UnityEngine;
using RSG;

public class VsOpponent : VsLevelPlayer
{
    public static VsOpponent current;
    public List<Gear> gear;
    public List<PlayerModel> players;
    /// <summary>
    /// One promise per Init; every Rematch call returns it, and Init replaces it.
    /// </summary>
    private RSG.Promise<bool> rematch = new RSG.Promise<bool>();
    private float rematchCalib;
    public float skill;
    private int nextPlayer;

    public void Init()
    {
        this.rematch = new RSG.Promise<bool>();
        this.nextPlayer = 0;
        this.players.ForEach((p) =>
        {
            p.LoadData();
        });
        // Sorts by power in descending order, so NextPlayer hands out the strongest player first.
        this.players.Sort((PlayerModel p1, PlayerModel p2) =>
        {
            return p2.power - p1.power;
        });

        if (gear != null)
        {
            this.gear.ForEach((g) =>
            {
                Gear.AddGearData(g);
            });
        }
    }


    public PlayerModel NextPlayer()
    {
        // Wraps to the start, so with three players the indexes run 0, 1, 2, 0.
        if (this.nextPlayer > this.players.Count - 1)
        {
            this.nextPlayer = 0;
        }
        PlayerModel result = this.players[this.nextPlayer];
        this.nextPlayer++;
        return result;
    }

    public Promise<bool> Rematch(bool won)
    {
        if (this.rematch.CurState == PromiseState.Resolved)
        {
            return this.rematch;
        }

        // A paused match declines at once, and the flag is reset so only one query is affected.
        if (VsLevelCtrl.wasPaused == true)
        {
            VsLevelCtrl.wasPaused = false;
            this.rematch.Resolve(false);
            return this.rematch;
        }

        // The clamp keeps the multiplier below within 0.1 to 1.9; with calibration 0.3 and a
        // personality chance of 0.5 the odds are 0.65.
        this.rematchCalib += (won ? 1f : -1f) * ServerConfig.Local.rematchCalib;
        this.rematchCalib = Mathf.Clamp(this.rematchCalib, -0.9f, 0.9f);
        // Calls made before the promise settles each shift the calibration again and schedule
        // another roll; only the first roll to run resolves the promise.
        LeanTween.delayedCall(UnityEngine.Random.Range(0.5f, 2.5f), () =>
        {
            if (this.rematch.CurState != PromiseState.Resolved)
            {


                float randomChance = UnityEngine.Random.Range(0f, 1f);
                float desiredChance = (1f + this.rematchCalib) * this.captain.personality.rematchChance;
                desiredChance = Mathf.Clamp01(desiredChance);
                if (randomChance <= desiredChance)
                {
                    this.rematch.Resolve(true);
                }
                else
                {
                    this.rematch.Resolve(false);
                }
            }
        });




        return this.rematch;
    }
}
