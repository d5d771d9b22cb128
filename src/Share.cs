using System;
using System.Collections;
using RSG;
using UnityEngine;

public class Share : MonoBehaviour {
    static Share i;
    bool isSharing;
    Promise shared;
    
    void Awake() {
        if (Share.i == null) {
            Share.i = this;
            GameObject.DontDestroyOnLoad(this.gameObject);
        } else {
            Destroy(this.gameObject);
        }
    }
    
    void Start() {
        StartCoroutine(ShareTicker());
    }
    
    IEnumerator ShareTicker() {
        while (true) {
            yield return new WaitForSeconds(1.0f);
            if (isSharing) {
                if (LCSocialShareUtil.ShareIsFinish()) {
                    isSharing = false;
                    #if (UNITY_WEBGL && ENABLE_WEBGL_FEATURES && !UNITY_EDITOR)
                        shared.Resolve();
                    #else
                        if (LCSocialShareUtil.ShareIsCompleted()) {
                            shared.Resolve();
                        } else {
                            shared.Reject(new Exception("User did not share"));
                        }
                    #endif
                }
            }
        }
    }
    
    public static Promise ShareText(string text, string url) {
        i.shared = new Promise();
        i.isSharing = true;
        LCSocialShareUtil.Share(LCSocialShareUtil.Type.Any, text, url);
        return i.shared;
    }

    public static bool CanShareRewarded() {
        return true;
    }
    
    public static bool CanShareLinks() {
        return !String.IsNullOrEmpty(GlobalConfig.teamProps.outOfEnergyShareUrl);
    }

}
