/*
 * Puts an ice frame and three shine sprites on the base sorting layer and scales the object to the
 * parent's base size.
 */
using UnityEngine;

public class IceFrameCtrl : GearFrame {

	public tk2dSprite frame;
	public tk2dSprite shine1;
	public tk2dSprite shine2;
	public tk2dSprite shine3;


	// Use this for initialization
	void Start () {

		var baseLayer = FindBaseLayer();
		var order = FindBaseLayerOrder();

		frame.GetComponent<MeshRenderer>().sortingLayerName = baseLayer;
		shine1.GetComponent<MeshRenderer>().sortingLayerName = baseLayer;
		shine2.GetComponent<MeshRenderer>().sortingLayerName = baseLayer;
		shine3.GetComponent<MeshRenderer>().sortingLayerName = baseLayer;

		// A baseSize of 135 gives a scale of 0.5, which halves the frame.
		var scale = GetComponentInParent<UserImageController>().baseSize / 270f;

		transform.localScale = new Vector2(scale, scale);

		frame.SortingOrder = order + 2;
		// At +4, the shines draw over the frame at +2.
		shine1.SortingOrder = order + 4;
		shine2.SortingOrder = order + 4;
		shine3.SortingOrder = order + 4;
	}
	
}
