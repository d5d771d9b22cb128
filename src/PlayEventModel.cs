/*
 * Models timestamped gameplay events. A base class carries the time and a PlayEventType. Three
 * subclasses have constructors that fix the type tag, and two of them also record the PlayerModel
 * involved.
 */
using Newtonsoft.Json.Linq;
using UnityEngine;

public class PlayEventModel
{
    public float time;
    public PlayEventType type;

    /// <summary>
    /// Subclass constructors run this empty constructor implicitly and then set time and type
    /// themselves.
    /// </summary>
    public PlayEventModel()
    {

    }
}

public class PlayerHitBallPlayEvent : PlayEventModel
{
    public PlayerModel player;

    public PlayerHitBallPlayEvent(float time, PlayerModel player)
    {
        this.time = time;
        this.type = PlayEventType.playerHitBall;
        this.player = player;
    }
}

public class PlayerShotBallPlayEvent : PlayEventModel
{
    public PlayerModel player;

    public PlayerShotBallPlayEvent(float time, PlayerModel player)
    {
        this.time = time;
        this.type = PlayEventType.playerShot;
        this.player = player;
    }
}

public class GoalPlayEvent : PlayEventModel
{
    public GoalPlayEvent(float time)
    {
        this.time = time;
        this.type = PlayEventType.goal;
    }
}
