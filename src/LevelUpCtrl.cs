/// <summary>
/// Level-up popup; Show opens the pooled LevelUp prefab through Nav.ShowPopup.
/// </summary>
public class LevelUpCtrl : Popup {
	public const string Name = "LevelUp";

	public static void Show() {
		Nav.ShowPopup(Name);
	}
}
