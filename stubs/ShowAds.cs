// Stand-in for the ad service: shows no ad, and prints "ad" where one would be asked for.
using UnityEngine;

public class ShowAds {
	public static ShowAds Instance { get; } = new ShowAds();

	public void ShowUnityAd () { Host.Print("ad"); }
}
