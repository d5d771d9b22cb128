/*
 * Animates three dots in turn as a repeating loading indicator. Each dot's sprite alpha tweens to
 * 0.2 and back, and the next dot starts only when the previous tween completes.
 */
using UnityEngine;

public class Loader : MonoBehaviour {

    public GameObject dot1;
    public GameObject dot2;
    public GameObject dot3;

    public float speed = 1.0f;

    void Start() {
        Cycle();
    }

    void Cycle() {
        FabTween.imgAlpha(dot1.GetComponent<SpriteRenderer>(), 0.2f, speed).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong(1).setOnComplete(() => {
            FabTween.imgAlpha(dot2.GetComponent<SpriteRenderer>(), 0.2f, speed).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong(1).setOnComplete(() => {
                FabTween.imgAlpha(dot3.GetComponent<SpriteRenderer>(), 0.2f, speed).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong(1).setOnComplete(() => {
                    // Restarting from the first dot after the third completes makes the sequence
                    // loop indefinitely.
                    Cycle();
                });
            });
        });
    }

}
