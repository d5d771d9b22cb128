/*
 * Puts the frame sprite on the base sorting layer two orders below it, sizes it to the parent
 * image and ping-pongs its alpha.
 */
using UnityEngine;

public class ForceFrameCtrl : GearFrame 
{
	public tk2dSprite frame;

	void Start () 
	{
		var layer = FindBaseLayer();
		var order = FindBaseLayerOrder();

		frame.GetComponent<MeshRenderer>().sortingLayerName = layer;

		var parent = GetComponentInParent<UserImageController>();
		// A baseSize of 540 gives scale 2.
		float imgScale = parent.baseSize  / 270;
		transform.localScale = new Vector2( imgScale, imgScale);

		frame.SortingOrder = order-2;
		FabTween.imgAlpha( frame, 0, 0.7f)
			.setEase(LeanTweenType.easeInOutQuad)
			.setLoopPingPong();	
	}
}
