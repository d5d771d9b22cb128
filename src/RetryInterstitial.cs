/*
 * A singleton UnityAds interstitial placement, plus a random-chance show. The chance show returns
 * a promise that resolves true from the shown callback and false in every other case.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using RSG;

public class RetryInterstitial : Placement {
	/// <summary>
	/// Built when the class first initializes, so GlobalConfig.teamProps must already be readable
	/// at that point.
	/// </summary>
	public static RetryInterstitial i = new RetryInterstitial();

	public RetryInterstitial(){
		mediaType = AdMediaType.InterstitalAd;
		name = "RetryInterstitial";
		unityAdsAdUnitId = GlobalConfig.teamProps.unityLongInterAdId;
		mopubAdUnitId = GlobalConfig.teamProps.mopubLongInterAdId;
		appnextAdUnitId = GlobalConfig.teamProps.appnextInterAdId;
		allowPlatforms = new HashSet<AdProvider> () {
			AdProvider.UnityAds,
		};
	}

	public static Promise<bool> ChanceShow(){
		// The roll lies in [0.001, 1]. With a rate of 0.3, the ad is shown when the roll is 0.3 or
		// below, about 30% of the time. A rate of 0 never shows.
		float random = UnityEngine.Random.Range (0.001f, 1.0f);
		var p = new Promise<bool> ();
		try{
			if(UserModel.me != null && i != null && UserModel.me.gameState.monetizationV2.onRetryInterstitial >= random && i.IsReady){
				i.ShowContent(()=>{
					p.Resolve(true);
				},()=>{
					p.Resolve(false);
				});
			}else{
				p.Resolve(false);
			}
		}catch(Exception){
			p.Resolve(false);
		}
		return p;
	}
}
