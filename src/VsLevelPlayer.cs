/// <summary>
/// Name, image url and trophies for a side panel, plus a new AICaptain.
/// </summary>
public class VsLevelPlayer {
	public string name;
	public string imageUrl;
	public int trophies;
	public AICaptain captain = new AICaptain();
}
