/*
 * Show sets userImage's sprite once SpriteLoader delivers one for the url.
 */
using UnityEngine;

public class UserImageController : MonoBehaviour {
	public float baseSize;
	public SpriteRenderer userImage;

	public void Show(string url) {
		new SpriteLoader(url, s => userImage.sprite = s);
	}
}
