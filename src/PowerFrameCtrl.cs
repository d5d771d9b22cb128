/*
 * Scales a frame's glow and particles to the parent image size and sorts them just below the
 * frame.
 */
using UnityEngine;
public class PowerFrameCtrl : GearFrame {

	public tk2dSprite glow;
	public ParticleSystem powerPs;
	private float scale;

	void Start() {
		string layer = FindBaseLayer();

		int order = FindBaseLayerOrder();

		// Sizes are relative to a base of 90, so a baseSize of 180 doubles the glow scale,
		// particle size, speed and emitter radius.
		scale = GetComponentInParent<UserImageController>().baseSize / 90f;
		glow.scale = new Vector3(scale, scale, scale);
		powerPs.startSize *= scale;
		powerPs.startSpeed *= scale;
		var mod = powerPs.shape;
		mod.radius *= scale;

		glow.SortingOrder = order - 3;
		glow.GetComponent<MeshRenderer>().sortingLayerName = layer;
		powerPs.GetComponent<Renderer>().sortingOrder = order - 2;
		powerPs.GetComponent<Renderer>().sortingLayerName = layer;
	}
}
