using System;
using System.Collections.Generic;
using UnityEngine;
using RSG;

public class GearTab : MonoBehaviour {

	public tk2dUIScrollableArea scroller;

	public GameObject itemsArea;

	bool inited = false;

	public static GearTab i;

	/// <summary>
	/// Repeat calls resolve at once, without reloading; the item fetch happens only on the first
	/// call, or again after a failed one.
	/// </summary>
	public Promise Init() {
		i = this;

		var p = new Promise();

		if (inited){
			p.Resolve();
			return p;
		}
		inited = true;

		Gear.ApiGetGearItems().Then(items => {
			// Items with a negative price are unlisted and never shown.
			items.RemoveAll(itm => itm.price < 0);
			// Ascending shopOrder; subtraction can overflow for extreme values.
			items.Sort((i1, i2) => i1.shopOrder - i2.shopOrder);

			AddItems(items);

			p.Resolve();
		}, e => {
			inited = false;
			p.Reject(e);
		});


		return p;
	}

	void AddItems(List<Gear> gearItems) {
		var vLayout = itemsArea.GetComponent<FabVerticalLayout>();

		vLayout.Init().Then(() => {

			foreach (var gear in gearItems) {
				var itm = Prefabs.GetPooled("GearItem", Vector3.zero, Quaternion.identity);
				itm.SetActive(true);

				var itemCtrl = itm.GetComponent<GearItemCtrl>();

				// Items whose Init returns false are destroyed, not laid out.
				if (itemCtrl.Init(gear)) {
					vLayout.AddItem(itm);
				} else {
					Destroy(itm);
				}
			}

			vLayout.DoLayout(scroller);

		});


	}
	

}
