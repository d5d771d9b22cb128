/// <summary>
/// Match event kinds: a player hitting the ball, a shot, and a goal.
/// </summary>
public enum PlayEventType {
	playerHitBall,
	playerShot,
	goal
}
