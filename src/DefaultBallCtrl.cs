/// <summary>
/// Inherits everything from GearCtrl and adds no members of its own.
/// </summary>
public class DefaultBallCtrl : GearCtrl
{

}
