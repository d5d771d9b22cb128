/*
 * Ad unit ids, an Android ads game id, a share url and sponsor names, parsed by GlobalConfig.
 */
using System.Collections.Generic;

public class TeamProps {
	public string unityLongInterAdId;
	public string mopubLongInterAdId;
	public string appnextInterAdId;
	public string unityRewardedAdId;
	public string mopubRewardedAdId;
	public string adsGameIdAndroid;
	public string outOfEnergyShareUrl;
	public List<string> sponsors;
}
