/*
 * Drifts a cloud back and forth on local X and Y with looping eased ping-pong tweens, or hides it
 * at start when Main.Unlocked is set; each axis gets its own random duration, so the path rarely
 * repeats exactly.
 */
using UnityEngine;

public class SingleCloudController : MonoBehaviour {
    public bool isLeftCloud = false;

    /// <summary>
    /// Move with left/right ping pong behaviour
    /// </summary>
    private void Move() {
        float startX = Random.Range(0.5f, 2f);
        if(this.isLeftCloud)
            startX *= -1;

        LeanTween.moveLocalX(this.gameObject, startX, Random.Range(5f, 8f)).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong();
        LeanTween.moveLocalY(this.gameObject, Random.Range(0.5f, 2f), Random.Range(5f, 8f)).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong();
    }

    void Start () {
        if(Main.Unlocked)
            this.gameObject.SetActive(false);
        else
            this.Move();
    }
}
