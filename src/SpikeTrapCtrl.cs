/*
 * Runs a spike trap that damages and pushes builder objects inside its trigger area, either on a
 * repeating timed cycle or whenever a solid collider enters. EnhanceInternal reads size, trigger
 * mode and phase durations from the model, scales the object and starts it closed;
 * exportModelInternal writes the same three properties back. Enter and exit callbacks maintain the
 * victims set, which TrapOn reads when it fires. In pulse mode, Pulse walks the durations and
 * toggles the trap after each one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpikeTrapCtrl : LevelObjectBuilder
{
    public GameObject trapOn;
    public GameObject trapOff;

    public int trapSize;

    public bool triggered;

    public List<float> pulses;

    private bool isActive;
    private int pulseIdx;

    private HashSet<GameObject> victims = new HashSet<GameObject>();

    public override void EnhanceInternal()
    {
        triggered = model.GetBoolProp("triggered");
        trapSize = model.GetIntProp("trapSize");
        // A zero size becomes 1 so the scaling below and the damage and force multipliers are
        // never zero.
        if (trapSize == 0) trapSize = 1;
        pulses = model.GetObjectProp<List<float>>("pulses");
        // Falls back to a single one-second phase so Pulse always has an entry to index, toggling
        // every second.
        if (pulses == null || pulses.Count == 0) pulses = new List<float> { 1f };

        transform.localScale *= trapSize;
        TrapOff();

        if (!triggered) StartCoroutine(Pulse());

        if (ServerConfig.Local != null)
        {
            health.Init(gameObject, ServerConfig.Local.MetalCrateHealthBase, ServerConfig.Local.DamagePointsFactor);
        }
        impactConfig = new ImpactConfig(health, null, null, "CrateWoodDestroyed", new string[] { "ExplosionOrangePS", "BoxWoodenSplinters" });
    }

    IEnumerator TrapOn()
    {
        // Waits two frames, then checks isActive, so a second TrapOn started meanwhile finds the
        // trap open and applies no damage.
        for (int i = 0; i < 2; i++)
        {
            yield return new WaitForEndOfFrame();
        }
        if (!isActive)
        {
            trapOn.SetActive(true);
            trapOff.SetActive(false);
            isActive = true;
            
            foreach (var victim in victims)
            {
                if (victim != null)
                {
                    var bldr = GetBuilder(victim);
                    if (bldr != null)
                    {
                        // Damage is base times twice the size, so size 2 gives four times base
                        // before difficulty scaling; the trap takes the same amount for each
                        // victim it hits.
                        bldr.SustainDamage(ServerConfig.LevelDamage(ServerConfig.Local.LandmineBaseDamage * (trapSize * 2), LevelInPlay.i.difficulty));
                        Vector2 explosionDir = new Vec(victim.transform.position - gameObject.transform.position).V2().normalized;
                        // Impulse is 20 times size along the trap-to-victim direction, e.g. 40 for
                        // size 2.
                        bldr.rb.AddForce(explosionDir * 20 * trapSize, ForceMode2D.Impulse);
                        SustainDamage(ServerConfig.LevelDamage(ServerConfig.Local.LandmineBaseDamage * (trapSize * 2), LevelInPlay.i.difficulty));
                    }
                }
            }
        }
    }

    void TrapOff()
    {
        if (gameObject != null)
        {
            trapOn.SetActive(false);
            trapOff.SetActive(true);
            isActive = false;
        }
    }

    void ToggleTrap()
    {
        if (isActive)
        {
            TrapOff();
        }
        else
        {
            StartCoroutine(TrapOn());
        }
    }

    IEnumerator Pulse()
    {
        while (!triggered)
        {
            // Each entry is the wait before the next toggle; with an odd count like {1,2,3}, on
            // and off swap entries every cycle.
            var pulsePhase = pulses[pulseIdx];
            yield return new WaitForSeconds(pulsePhase);
            ToggleTrap();
            pulseIdx++;
            if (pulseIdx == pulses.Count)
            {
                pulseIdx = 0;
            }
        }
        yield break;
    }

    public override LevelObjectModel exportModelInternal()
    {
        model.objectType = "SpikeTrap";
        model.properties.Add("trapSize", trapSize);
        model.properties.Add("triggered", triggered);
        model.properties.Add("pulses", pulses);
        return model;
    }

    void RegisterVictim(GameObject victim)
    {
        victims.Add(victim);
    }

    void DeregisterVictim(GameObject victim)
    {
        if (victims.Contains(victim))
        {
            victims.Remove(victim);
        } 
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (!other.isTrigger)
        {
            var builder = GetBuilder(other.gameObject);
            if (builder != null)
            {
                RegisterVictim(other.gameObject);
            }

            // trigger trap
            if (triggered)
            {
                StartCoroutine(TrapOn());
                // Closes one second later; every qualifying entry starts its own open/close pair.
                LeanTween.delayedCall(1, () => { TrapOff(); });
            }
        }
    }

    void OnTriggerExit2D(Collider2D other)
    {
        // Unlike entry, exit ignores isTrigger; removing an unregistered object changes nothing.
        var builder = GetBuilder(other.gameObject);
        if (builder != null)
        {
            DeregisterVictim(other.gameObject);
        }
    }


}
