/// <summary>
/// The two ad kinds, InterstitalAd and RewardedVideo.
/// </summary>
public enum AdMediaType {
	InterstitalAd,
	RewardedVideo
}
