/*
 * A Popup that returns, unchanged, the content and overlay objects passed to its constructor,
 * holding no other state.
 */
using UnityEngine;

public class InProgressBanner : Popup {

    private GameObject content;
    private GameObject overlay;

    public InProgressBanner(GameObject content, GameObject overlay)
    {
        this.content = content;
        this.overlay = overlay;
    }

    public override GameObject GetContent()
    {
        return content;
    }

    public override GameObject GetOverlay()
    {
        return overlay;
    }
}
