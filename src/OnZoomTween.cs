/*
 * Slides this object between its starting local position and that position plus moveBy whenever
 * the shared static zoom delegates fire.
 */
using System;
using UnityEngine;
public class OnZoomTween : MonoBehaviour {

	public static Action onZoomIn;
	public static Action onZoomOut;
	private Vector3 basePos;

	public Vector3 moveBy = Vector3.zero;

	// Use this for initialization
	void Start () {
		OnZoomTween.onZoomIn += Move;
		OnZoomTween.onZoomOut += MoveBack;
		// Targets are built from this saved position, so repeated zoom-ins never stack offsets.
		basePos = transform.localPosition;
	}

	void OnDestroy() {
		OnZoomTween.onZoomIn -= Move;
		OnZoomTween.onZoomOut -= MoveBack;
	}

	void Move() {
		LeanTween.moveLocal(gameObject, basePos + moveBy, 0.2f * Time.timeScale)
			.setEase(LeanTweenType.easeInQuad);
	}

	void MoveBack() {
		LeanTween.moveLocal(gameObject, basePos, 0.2f)
			.setEase(LeanTweenType.easeInQuad);
	}
}
