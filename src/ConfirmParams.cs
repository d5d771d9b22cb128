/// <summary>
/// Bundles confirm and cancel callbacks with their text keys; every field starts null.
/// </summary>
public class ConfirmParams {
	public System.Action confirmAction = null;
	public System.Action cancelAction = null;
	public string titleKey = null;
	public string subtitleKey = null;
	public string cancelKey = null;
	public string confirmKey = null;
}
