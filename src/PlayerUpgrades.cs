/*
 * Upgrades keyed as lvl plus a number; a missing level yields a new default PlayerUpgrade.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

public class PlayerUpgrades : Dictionary<string,PlayerUpgrade>
{
	public PlayerUpgrades()
	{
	}

	public PlayerUpgrade GetUpgrade(int lvl)
	{
		if (this.ContainsKey("lvl" + lvl))
		{
			return this["lvl" + lvl];
		}
		return new PlayerUpgrade();
	}

	public bool IsLast(int lvl)
	{
		// True when lvl+1 has no entry, even if lvl itself has none.
		return !this.ContainsKey("lvl" + (lvl + 1));
	}
}
