/*
 * Fits two particle systems, a frame and a ring, to the parent image's base size and draws them on
 * the base sorting layer.
 */
using UnityEngine;

public class FireFrameCtrl : GearFrame {

	public ParticleSystem frame;
	public ParticleSystem ring;

	// Use this for initialization
	void Start () {
		var baseLayer = FindBaseLayer();
		var order = FindBaseLayerOrder();

		var scaleX = transform.localScale.x;
		var scaleY = transform.localScale.y;

		// A baseSize of 180 gives a scale of 2, so localScale doubles and keeps its x:y ratio.
		var scale = GetComponentInParent<UserImageController>().baseSize / 90f;

		transform.localScale = new Vector2(scaleX * scale, scaleY * scale);
		// Dividing y by scale cancels the new parent scale, so vertical offsets stay where they
		// were while x offsets grow.
		frame.transform.localPosition = new Vector2(frame.transform.localPosition.x, frame.transform.localPosition.y / scale);
		ring.transform.localPosition = new Vector2(ring.transform.localPosition.x, ring.transform.localPosition.y / scale);
		
		frame.startSize *= scale;
		ring.startSize *= scale;

		frame.GetComponent<Renderer>().sortingOrder = order + 2;
		frame.GetComponent<Renderer>().sortingLayerName = baseLayer;
		ring.GetComponent<Renderer>().sortingOrder = order + 2;
		ring.GetComponent<Renderer>().sortingLayerName = baseLayer;

		// Each velocity curve is a struct copy, so it is scaled and then written back through the
		// module.
		var vo = frame.velocityOverLifetime;

		var tmpY = frame.velocityOverLifetime.y;
		tmpY.curveScalar *= scale;
		vo.y = tmpY;

		var tmpX = frame.velocityOverLifetime.x;
		tmpX.curveScalar *= scale;
		vo.x = tmpX;

		var tmpZ = frame.velocityOverLifetime.z;
		tmpZ.curveScalar *= scale;
		vo.z = tmpZ;


		var rvo = ring.velocityOverLifetime;

		var tmpYR = ring.velocityOverLifetime.y;
		tmpYR.curveScalar *= scale;
		rvo.y = tmpYR;

		var tmpXR = ring.velocityOverLifetime.x;
		tmpXR.curveScalar *= scale;
		rvo.x = tmpXR;

		var tmpZR = ring.velocityOverLifetime.z;
		tmpZR.curveScalar *= scale;
		rvo.z = tmpZR;

	
	}
}
