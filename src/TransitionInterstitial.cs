/*
 * A singleton UnityAds interstitial placement, plus a chance show gated by a caller flag. The
 * promise resolves true only from the shown callback, and false otherwise.
 */
using UnityEngine;
using System.Collections.Generic;
using RSG;
using System;

public class TransitionInterstitial : Placement {
	public static TransitionInterstitial i = new TransitionInterstitial();

	public TransitionInterstitial(){
		mediaType = AdMediaType.InterstitalAd;
		name = "TransitionInterstitial";
		unityAdsAdUnitId = GlobalConfig.teamProps.unityLongInterAdId;
		mopubAdUnitId = GlobalConfig.teamProps.mopubLongInterAdId;
		appnextAdUnitId = GlobalConfig.teamProps.appnextInterAdId;
		allowPlatforms = new HashSet<AdProvider> () {
			AdProvider.UnityAds,
		};
	}

	public static Promise<bool> ChanceShow(bool condition){
		// The roll lies in [0.001, 1]. With a transitionInterstitial rate of 0.5, the roll must be
		// 0.5 or below, so the ad passes about half the time.
		float random = UnityEngine.Random.Range (0.001f, 1.0f);
		var p = new Promise<bool> ();
		try{
			// condition is tested last, so the roll and IsReady are still evaluated when it is
			// false.
			if(UserModel.me != null && i != null && UserModel.me.gameState.monetizationV2.transitionInterstitial >= random && i.IsReady && condition){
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
