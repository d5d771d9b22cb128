/*
 * Picks a random sponsor from the team config and fades its sprite into a scene object found by
 * name, logging any error instead of throwing it.
 */
using System;
using UnityEngine;

public class Sponsorship
{
    public static void Show(string placement, float fadeIn)
    {
        Sponsorship.Show(Sponsorship.GetSponsor(), placement, fadeIn);
    }

    public static void Show(Sponsor spon, string placement, float fadeIn)
    {
        try {
            if (spon != null)
            {
                SpriteRenderer r = GameObject.Find(placement).GetComponent<SpriteRenderer>();
                r.sprite = Resources.Load<Sprite>("Sponsors/Sponsor" + spon.img);
                // Alpha is set to zero first so the fade always starts from fully transparent.
                r.color = new Color(r.color.r, r.color.g, r.color.b, 0f);
                FabTween.imgAlpha(r, 1f, fadeIn);
            }
        }
        catch (Exception ex)
        {
            Logger.LogError(ex);
        }
    }

    private static Sponsor GetSponsor()
    {
        try
        {
            if (GlobalConfig.teamProps.sponsors != null && GlobalConfig.teamProps.sponsors.Count > 0)
            {
                int index = UnityEngine.Random.Range(0, GlobalConfig.teamProps.sponsors.Count);
                // Image numbers are one-based: list index 0 loads Sponsors/Sponsor1.
                return new Sponsor(GlobalConfig.teamProps.sponsors[index], index + 1);
            }
        }
        catch(Exception ex)
        {
            Logger.LogError(ex);
        }

        // Null means no sponsor is configured, and Show then does nothing.
        return null;
    }
}
