/// <summary>
/// Virtual item kinds; moves is the only member.
/// </summary>
public enum VirtualItem {
	moves
}
