// Stand-in for the app store's billing: a purchase is rejected as unpaid unless a test sets Billing.paid.
using System;
using RSG;

public class Billing {
	public static bool paid;

	public static Promise Buy(string productId) {
		var p = new Promise();
		if (paid) p.Resolve(); else p.Reject(new Exception("unpaid"));
		return p;
	}

	internal static void Reset() { paid = false; }
}
