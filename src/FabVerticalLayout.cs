/*
 * Stacks added objects downward in a scroll area's content, each advancing by its DockItem size,
 * and sets the content length to their sum. Init clears the list and returns an already resolved
 * promise.
 */
using System.Collections.Generic;
using RSG;
using UnityEngine;

public class FabVerticalLayout : MonoBehaviour {
	public float itemSize;
	public List<DockItem> items = new List<DockItem>();

	public Promise Init() {
		items.Clear();
		var p = new Promise();
		p.Resolve();
		return p;
	}

	public void AddItem(GameObject go) {
		items.Add(new DockItem(go, itemSize));
	}

	public void DoLayout(tk2dUIScrollableArea scroller) {
		float y = 0;
		foreach (var d in items) {
			var t = d.item.transform;
			t.SetParent(scroller.contentContainer.transform, false);
			// Example: with sizes of 50, items land at y 0, -50 and -100, and the content length
			// becomes 150.
			t.localPosition = new Vector3(t.localPosition.x, -y, t.localPosition.z);
			y += d.size;
		}
		scroller.ContentLength = y;
	}
}
