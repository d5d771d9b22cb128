/*
 * The singleton rewarded-video placement, served only through UnityAds. Its private constructor
 * leaves the static field i as the only instance.
 */
using System.Collections.Generic;

public class Rewarded : Placement {
    public static Rewarded i = new Rewarded();


    Rewarded() {
		mediaType = AdMediaType.RewardedVideo;
		name = "Rewarded";
		unityAdsAdUnitId = GlobalConfig.teamProps.unityRewardedAdId;
		mopubAdUnitId = GlobalConfig.teamProps.mopubRewardedAdId;
		appnextAdUnitId = GlobalConfig.teamProps.appnextInterAdId;
		allowPlatforms = new HashSet<AdProvider> () {
			AdProvider.UnityAds,
		};
	}
}
