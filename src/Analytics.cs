/*
 * Passes a resource event on to GameAnalytics, reordering the arguments so currency comes second
 * and item type and id come last.
 */
using GameAnalyticsSDK;

public static class Analytics {
	public static void ResourceEvent(GAResourceFlowType flow, string itemType, string itemId, float amount, string currency) {
		GameAnalytics.NewResourceEvent(flow, currency, amount, itemType, itemId);
	}
}
