/*
 * Holds one energy refill entry: its level, seconds to the next refill, and cost.
 */
using UnityEngine;

public class EnergyRefill {
	public int secondsToNext;
	public int cost;
	public int level;

	public EnergyRefill() {
	}

	public EnergyRefill(int level, int secondsToNext, int cost) {
		this.level = level;
		this.secondsToNext = secondsToNext;
		this.cost = cost;	
	}
}
