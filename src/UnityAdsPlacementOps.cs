/*
 * Binds one Placement to Unity Ads. Readiness is Advertisement.IsReady on the placement's Unity
 * id. Showing stores the callbacks on the placement, and the SDK's result is routed back to them.
 * Init must run first, since every other method reads the stored placement.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using System;

public class UnityAdsPlacementOps : IPlacementOps {
	Placement placement;

	public UnityAdsPlacementOps(){
	}	

	public string UnitId(){
		return placement.unityAdsAdUnitId;
	}

	public bool Loaded(){
		return Advertisement.IsReady (UnitId());
	}

	public void Init(Placement p){
		placement = p;
		Debug.Log (">>unityads init " + p.name);
		LoadContent ();
	}

	public void LoadContent(){
		Debug.Log (">>unityads load " + placement.name);
	}

	public void ShowContent(System.Action shown, System.Action dismissed){
		// The callbacks live on the shared Placement, so a second show before a result arrives
		// replaces the first pair.
		placement.shown = shown;
		placement.dismissed = dismissed;
		Debug.Log (">>unityads show " + placement.name);
		ShowOptions options = new ShowOptions();
        options.resultCallback = HandleUnityAdResult;
		Advertisement.Show (placement.unityAdsAdUnitId, options);
		LoadContent (); //preload for next time
	}

	public bool IsReady(){
		return Loaded ();
	}

	void HandleUnityAdResult(ShowResult result)
    {
        // Finished maps to shown. Skipped and Failed both map to dismissed, so a ChanceShow
        // promise resolves false for them.
        switch (result) {
            case ShowResult.Finished:
                placement.shown.Invoke();
                break;
            case ShowResult.Skipped:
                placement.dismissed.Invoke();
                break;
            case ShowResult.Failed:
                placement.dismissed.Invoke();
                break;
        }
    }
}
