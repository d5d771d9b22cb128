/// <summary>
/// Bundles a captain, one VsPlayer, its Gear and an AIPlayerImpl; the constructor only stores the
/// four references.
/// </summary>
public class AIPlayer {
	public AICaptain captain;
	public VsPlayer player;
	public Gear gear;
	public AIPlayerImpl impl;

	public AIPlayer(AICaptain captain, VsPlayer player, Gear gear, AIPlayerImpl impl) {
		this.captain = captain;
		this.player = player;
		this.gear = gear;
		this.impl = impl;
	}
}
