/*
 * Holds one ad placement's ids and callbacks, and passes each call on to per-provider operation
 * objects keyed by AdProvider. Init must run before the others, because it hands this placement to
 * each allowed provider's ops object. ShowContent and IsReady then check the allowPlatforms set in
 * its iteration order.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;

public class Placement {
	public AdMediaType mediaType;
	public string name;
	public string unityAdsAdUnitId;
	public string mopubAdUnitId;
	public string appnextAdUnitId;
	public string provider;
	public System.Action shown;
	public System.Action dismissed;
	public HashSet<AdProvider> allowPlatforms;
	/// <summary>
	/// Only UnityAds has an entry, so every provider in allowPlatforms needs a matching key here.
	/// </summary>
	Dictionary<AdProvider, IPlacementOps> ops = new Dictionary<AdProvider, IPlacementOps> () {
		{ AdProvider.UnityAds, new UnityAdsPlacementOps() },
	};

	public void Init(){
		foreach(AdProvider p in allowPlatforms){
			ops[p].Init(this);
		}
	}

	public void LoadContent(){
		// Unlike Init and ShowContent, this walks every ops entry, not only allowPlatforms.
		foreach (IPlacementOps adOperation in ops.Values) {
			adOperation.LoadContent ();
		}
	}
	
	/// <summary>
	/// If no allowed provider has a loaded ad, nothing is shown and neither callback ever runs.
	/// </summary>
	public void ShowContent(System.Action shown, System.Action dismissed){
		foreach(AdProvider p in allowPlatforms){
			if(ops[p].Loaded()){
				ops[p].ShowContent (shown, dismissed);
				return;  //success
			}
		}
	}

	//Did any of platform loaded our ad unit
	public bool IsReady{
		get{
			foreach(AdProvider p in allowPlatforms){
				if(ops[p].IsReady())
					return true;
			}
			return false;
		}
	}
}
