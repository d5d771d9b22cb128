/// <summary>
/// One upgrade step's power, read by PlayerModel.LoadData.
/// </summary>
public class PlayerUpgrade {
	public int power;
}
