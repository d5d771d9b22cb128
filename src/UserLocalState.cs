/// <summary>
/// A static Local instance with flags for having played and won a first match.
/// </summary>
public class UserLocalState {
	public static UserLocalState Local = new UserLocalState();
	public bool won1stMatch;
	public bool played1stMatch;
}
