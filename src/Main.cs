/*
 * Kept across scene loads. On Awake it starts State loading, then calls Init on the ads back end
 * and on RetryInterstitial, TransitionInterstitial and Rewarded.
 */
using UnityEngine;

public class Main : MonoBehaviour {
	public static bool Unlocked;

	void Awake() {
		DontDestroyOnLoad(gameObject);
		State.Init();
		IAdsOps ads = Application.isEditor ? new EditorAdsOps() : new UnityAdsOps();
		ads.Init();
		RetryInterstitial.i.Init();
		TransitionInterstitial.i.Init();
		Rewarded.i.Init();
	}
}
