/// <summary>
/// Abstract base whose virtual members all return defaults: null strings, zero quantities and cost,
/// VirtualItem.moves as the item, and an OnBuy that does nothing. A subclass keeps any default it
/// does not override.
/// </summary>
abstract class LevelExtension {
	public virtual string BaseName { get { return null; } }
	public virtual string TitleKey { get { return null; } }
	public virtual string SubtitleKey { get { return null; } }
	public virtual string BtnKey { get { return null; } }
	public virtual string ExtenderApiName { get { return null; } }
	public virtual int NextQuantity { get { return 0; } }
	public virtual int NextIncentQuantity { get { return 0; } }
	public virtual int NextCost { get { return 0; } }
	
	public virtual VirtualItem VirtualItemName {
		get {
			return VirtualItem.moves;
		}
	}

	public virtual void OnBuy(int quant){}
}
