/// <summary>
/// Base captain strategy with do-nothing virtual hooks for rounds and battles; by default it never
/// allows shooting.
/// </summary>
public class AICaptainImpl {
	public AICaptain captain;

	bool isShooting;

	public AICaptainImpl() {}

	public void Init(AICaptain captain) {
		this.captain = captain;
	}

	public virtual bool CanShoot() {
		return false;
	}

	public virtual void StartBattle() {}

	public virtual void StopBattle() {}

	public virtual System.Collections.IEnumerator BattleShot() { yield return null; }

	public virtual void StartRound(float time) {}
}
