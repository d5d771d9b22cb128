/*
 * Moves four confetti particle systems to the corners of the main camera's view on start.
 */
using UnityEngine;

public class ConfettiShooters : MonoBehaviour 
{
	public ParticleSystem tl;
	public ParticleSystem tr;
	public ParticleSystem bl;
	public ParticleSystem br;

	private void Start()
	{
		// Viewport (0,1) is the top-left corner, and a z of 50 puts the emitter 50 units in front
		// of the camera.
		tl.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0,1,50));
		tr.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1,1,50));
		bl.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(0,0,50));
		br.transform.position = Camera.main.ViewportToWorldPoint(new Vector3(1,0,50));
	}
}
