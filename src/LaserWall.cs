/*
 * Gives a wall a pulsing glow that flares whenever something collides with it, along with a sound,
 * a small camera shake and a pooled hit effect at every contact point. Start records the glow's
 * resting height and colour, and FlashOut tweens away from and back to those values before
 * restarting the idle pulse.
 */
using UnityEngine;

public class LaserWall : MonoBehaviour {
    public GameObject[] otherColliders;
    public GameObject overlay;
    public GameObject glow;
    public GameObject floaters;
    
    float glowY;
    tk2dBaseSprite glowSprite;
    Color glowColor;

    void Start() {
        glowSprite = glow.GetComponent<tk2dBaseSprite>();
        glowY = glow.transform.localScale.y;
        glowColor = glowSprite.color;
        
        LeanTween.scaleY(glow, glowY * 1.5f, 0.8f).setEase(LeanTweenType.easeInOutQuad).setLoopPingPong();
    }
    
    void FlashOut() {
        // Cancelling first stops the idle pulse or an earlier flash, so the new tweens don't fight
        // over the glow's scale.
        LeanTween.cancel(glow);
        
        FabTween.imgColor(glowSprite, new Color(glowColor.r, glowColor.g, glowColor.b, 1.275f), 0.05f);
        LeanTween.scaleY(glow, glowY * 2, 0.05f).setOnComplete(() => {
            FabTween.imgColor(glowSprite, glowColor, 0.4f);
            LeanTween.scaleY(glow, glowY, 0.4f).setEase(LeanTweenType.easeOutQuad).setOnComplete(() => {
                LeanTween.scaleY(glow, glowY * 1.5f, 0.8f).setEase(LeanTweenType.easeOutQuad).setLoopPingPong();
            }); 
        });
    }

    void OnCollisionEnter2D(Collision2D c) {
        Sounds.PlayFx("LaserWallHit2", 0.55f);
        FabCamera.TinyShake();
        FlashOut();
        
        foreach (ContactPoint2D point in c.contacts) {
            Prefabs.GetPooled("WallHit", new Vector3(point.point.x, point.point.y, 1), Quaternion.identity);
        }
    }
}
