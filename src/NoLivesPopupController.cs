/// <summary>
/// A Popup with a prefab name constant and no behaviour of its own.
/// </summary>
public class NoLivesPopupController : Popup {
	public const string Name = "NoLivesPopup";
}
