/*
 * Wraps a VsBall to find a cast start point just outside its circle collider along a direction.
 */
using UnityEngine;

public class AIBall {
	public VsBall ball;

	public AIBall() {
	}

	public AIBall(VsBall ball) {
		this.ball = ball;
	}

	public Vector2 ShapeCastStart(float castRad, Vector3 direction) {
		var ballCol = ball.GetComponent<CircleCollider2D>();
		return ball.transform.position + (direction.normalized * (ballCol.radius + 1.1f));
	}
}
