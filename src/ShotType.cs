/// <summary>
/// Counts logged shots of one named type and keeps their running average time.
/// </summary>
[System.Serializable]
public class ShotType {
	public string name;
	public float avgShotTime;
	public float shots;
	float shotsTime;

	public ShotType(string name) {
		this.name = name;
	}

	public void LogShot(float time) {
		shots++;
		shotsTime += time;
		avgShotTime = shotsTime / shots;
	}
}
