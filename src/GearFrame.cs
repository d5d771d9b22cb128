/*
 * Gives subclasses the sorting layer name and order of userImage on the nearest
 * UserImageController at or above this object.
 */
using UnityEngine;

public class GearFrame : MonoBehaviour {
	protected string FindBaseLayer() {
		return GetComponentInParent<UserImageController>().userImage.sortingLayerName;
	}

	protected int FindBaseLayerOrder() {
		return GetComponentInParent<UserImageController>().userImage.sortingOrder;
	}
}
