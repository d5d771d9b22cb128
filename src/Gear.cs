/*
 * Gear data plus a static catalogue from the server's gear request. AddGearData fills name, price
 * and shop order from the catalogue entry with the same id.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using RSG;

public class Gear {
	public int id;
	public string name;
	public int price;
	public int shopOrder;
	public static List<Gear> catalogue;

	public static Promise<List<Gear>> ApiGetGearItems() {
		var p = new Promise<List<Gear>>();
		GameServer.Request("gear").Then(json => {
			catalogue = JsonConvert.DeserializeObject<List<Gear>>(json);
			// Callers get a copy, so changing it leaves catalogue intact.
			p.Resolve(new List<Gear>(catalogue));
		}, p.Reject);
		return p;
	}

	public static void AddGearData(Gear g) {
		if (catalogue == null) ApiGetGearItems();
		var c = catalogue.Find(x => x.id == g.id);
		g.name = c.name;
		g.price = c.price;
		g.shopOrder = c.shopOrder;
	}
}
