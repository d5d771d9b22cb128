/*
 * Base class for popups in which every hook defaults to doing nothing. Show and hide return
 * promises that are already resolved, the layout values are zero, the content and overlay are
 * null, and the layer is 1.
 */
using System.Collections.Generic;
using RSG;
using UnityEngine;

public class Popup : MonoBehaviour {
    public Dictionary<string, object> contextData;

    public virtual Promise OnShow() {
        var p = new Promise();
        p.Resolve();
        return p;
    }
    public virtual Promise OnHide() {
        var p = new Promise();
        p.Resolve();
        return p;
    }
    public virtual float GetBaseY() {
        return 0f;
    }
    public virtual float GetBaseScale() {
        return 0f;
    }
    public virtual GameObject GetContent() {
        return null;
    }
    public virtual GameObject GetOverlay() {
        return null;
    }
    public virtual int PopLayer() {
        return 1;
    }
}
