using GameAnalyticsSDK;

public static class An2 {
	public static void ResEv(GAResourceFlowType flow, string itemType, string itemId, float amount, string currency) {
		GameAnalytics.NewResourceEvent(flow, currency, amount, itemType, itemId);
	}
}
