/*
 * Shows a gear's name and price; Init returns false and writes nothing when the name is null or
 * empty.
 */
using UnityEngine;

public class GearItemCtrl : MonoBehaviour {
	public TMPro.TextMeshPro title;
	public TMPro.TextMeshPro price;

	public bool Init(Gear gear) {
		if (string.IsNullOrEmpty(gear.name)) return false;
		title.text = gear.name;
		price.text = gear.price.ToString();
		return true;
	}
}
