/// <summary>
/// A Popup with only its SettingsPopup prefab name constant.
/// </summary>
public class SettingsPopupController : Popup {
	public const string Name = "SettingsPopup";
}
