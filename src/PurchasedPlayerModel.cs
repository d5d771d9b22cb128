/*
 * Record of a purchased player, identified only by its playerId.
 */
using Newtonsoft.Json;


public class PurchasedPlayerModel
{
    public int playerId;

    public PurchasedPlayerModel()
    {
    }
}
