/// <summary>
/// A class with no members; VsLevelCtrl makes one to pass to the opponent captain's Init.
/// </summary>
public class AICaptainManager {
}
