/// <summary>
/// Clone gives a shallow copy made by MemberwiseClone; the class declares no fields.
/// </summary>
public class AIPlayerImpl {
	public AIPlayerImpl Clone() {
		return (AIPlayerImpl)MemberwiseClone();
	}
}
