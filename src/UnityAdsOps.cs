/*
 * Starts the Unity Ads SDK with the Android game id. It skips the start when ads are unsupported,
 * the SDK is already initialized, or the id is empty.
 */
using System;
using UnityEngine;
using UnityEngine.Advertisements;

public class UnityAdsOps : IAdsOps {
	public UnityAdsOps(){}

	public void Init(){
		Debug.Log (">>unityads init");
		String gameId = GlobalConfig.teamProps.adsGameIdAndroid;
		if (Advertisement.isSupported && !Advertisement.isInitialized && !String.IsNullOrEmpty (gameId)) {
			Advertisement.Initialize (gameId);
		}
	}
}
