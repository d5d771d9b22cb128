/*
 * Holds monetization flags and frequencies, plus an optional plan that maps keys such as lvl5 to
 * overriding models. GetFromPlan picks the plan entry with the highest level number not above the
 * given level. Each capitalized property looks up the entry for the current level and falls back
 * to this object's own field when none matches. The properties are JsonIgnore'd, so only the raw
 * fields serialize.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

public class MonetizationModel
{
    public bool ext1Incent;
    public bool ext2Incent;
    public bool livesIncent;
    public int breakingEntryFreq;
    public int breakingExitFreq;
    public string type;
    public Dictionary<string, MonetizationModel> plan;

    public MonetizationModel()
    {

    }

    public MonetizationModel GetFromPlan(int level)
    {
        MonetizationModel result = null;
        int bestLevel = 0;
        if (plan != null && plan.Count> 0)
        {
            foreach(string k in plan.Keys)
            {
                // Keys must be digits once lvl is removed; any other form makes int.Parse throw.
                int curLevel = int.Parse(k.Replace("lvl",string.Empty));
                // Example: with keys lvl1, lvl10 and lvl20, level 15 selects lvl10; a key of 0 or
                // below never matches because bestLevel starts at 0.
                if (curLevel > bestLevel && curLevel <= level) {
                    bestLevel = curLevel;
                    result = plan[k];
                }
            }
        }
        // Null when plan is missing or empty, or when every key exceeds level.
        return result;
    }

    [JsonIgnore]
    public bool Ext1Incent {
        get
        {
            // The current level is read on every access, so the value follows level changes.
            MonetizationModel matched = GetFromPlan(CurrentLevel.i.level.number);
            if (matched != null)
            {
                return matched.ext1Incent;
            }
            return ext1Incent;
        }
    }

    [JsonIgnore]
    public bool Ext2Incent
    {
        get
        {
            MonetizationModel matched = GetFromPlan(CurrentLevel.i.level.number);
            if(matched != null)
            {
                return matched.ext2Incent;
            }
            return ext2Incent;
        }
    }

    [JsonIgnore]
    public bool LivesIncent
    {
        get
        {
            MonetizationModel matched = GetFromPlan(CurrentLevel.i.level.number);
            if (matched != null)
            {
                return matched.livesIncent;
            }
            return livesIncent;
        }
    }

    [JsonIgnore]
    public int BreakingEntryFreq
    {
        get
        {
            MonetizationModel matched = GetFromPlan(CurrentLevel.i.level.number);
            if (matched != null)
            {
                return matched.breakingEntryFreq;
            }
            return breakingEntryFreq;
        }
    }

    [JsonIgnore]
    public int BreakingExitFreq
    {
        get
        {
            MonetizationModel matched = GetFromPlan(CurrentLevel.i.level.number);
            if (matched != null)
            {
                return matched.breakingExitFreq;
            }
            return breakingExitFreq;
        }
    }
}
