/*
 * Plays a warmup particle effect before a teleport. Start resets both effects and then resolves a
 * readiness promise. TeleOut waits on that promise, grows the warmup particles, hides them, and
 * then resolves the promise it returned.
 */
using UnityEngine;

public class TeleportFlashCtrl : MonoBehaviour
{
    public GameObject warmup;
    public GameObject flash;

    private ParticleSystem psWarmup;
    private float warmupTime = .5f;
    /// <summary>
    /// Resolved at the end of Init, so a TeleOut call made before Start runs waits until the
    /// effects have been reset.
    /// </summary>
    private RSG.Promise inited = new RSG.Promise();

    void Start()
    {
        psWarmup = warmup.GetComponent<ParticleSystem>();
        Init();
    }

    void Init()
    {
        warmup.SetActive(false);
        psWarmup.Stop(true);
        // Sets the starting size that the TeleOut tween grows from.
        psWarmup.startSize = .8f;
        flash.SetActive(false);
        flash.GetComponent<ParticleSystem>().Stop(true);
        inited.Resolve();
    }

    public RSG.Promise TeleOut()
    {
        var p = new RSG.Promise();

        inited.Done(() =>
        {
            warmup.SetActive(true);
            Sounds.PlayFx("Warmup");
            // With warmupTime at .5, growth starts after .3 s and runs .5 s, and the warmup hides
            // .3 s later, so the promise resolves about 1.1 s after the warmup appears.
            LeanTween.delayedCall(warmupTime * .6f, ()=>
            {
                LeanTween.value(gameObject, (float v) =>
                {
                    psWarmup.startSize = v;
                }, .8f, 2f, warmupTime)
                .setOnComplete(()=>
                {
                    LeanTween.delayedCall(warmupTime * .6f, ()=>
                    {
                        warmup.SetActive(false);
                        p.Resolve();
                    });
                });
            });
        });
        return p;
    }
}
