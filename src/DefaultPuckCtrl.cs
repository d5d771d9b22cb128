/// <summary>
/// Declares no members, so it behaves exactly as the inherited GearCtrl does.
/// </summary>
public class DefaultPuckCtrl : GearCtrl
{

}
