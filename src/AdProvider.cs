/// <summary>
/// Ad providers the code can name; UnityAds is the only member.
/// </summary>
public enum AdProvider {
	UnityAds
}
