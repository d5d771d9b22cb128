/*
 * Holds a level's result data read from JSON. Init derives the star flags from stars.
 * getUnlockedPlayer returns the id from the first PlayerUnlocked reward, or -1 when there is none,
 * the id is unparsable, or the player is already purchased.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using UnityEngine;

public class LevelOutcomeModel
{
    public int stars;
    public int points;

    [JsonIgnore]
    public bool star1Lit, star2Lit, star3Lit;
    public Dictionary<string, string>[] rewards;

    public LevelOutcomeModel()
    {

    }

    public void Init()
    {
        star1Lit = stars >= 1;
        star2Lit = stars >= 2;
        // Call Init after stars is loaded; star3Lit needs exactly 3, so a value of 4 lights only
        // the first two flags.
        star3Lit = stars == 3;
    }

    public int getUnlockedPlayer()
    {
        if (rewards != null)
        {
            foreach (Dictionary<string, string> reward in rewards)
            {
                // A reward without a rewardType key throws on this lookup.
                if (reward["rewardType"] == "PlayerUnlocked")
                {
                    string playerIdStr = reward["playerId"];
                    int result = -1;
                    if (!int.TryParse(playerIdStr, out result)) return -1;
                    if (UserModel.me.gameState.purchasedPlayers.Find(x => x.playerId == result) != null) {
                        return -1;
                     }
                     return result;
                }
            }
        }
        return -1;
    }
}
