/// <summary>
/// Ad back end with one Init call; Main picks EditorAdsOps or UnityAdsOps.
/// </summary>
public interface IAdsOps {
	void Init();
}
