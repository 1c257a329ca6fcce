// Plain stand-ins for the two ad SDKs' scripts: they count what they are asked for and never
// show an ad. AdSize and AdRequest are empty types, only so the ad plugin's interfaces compile.
using UnityEngine;

/// <summary>Stand-in for the ad plugin's sample script on the "score" object.</summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public int interstitialsShown;

	public void ShowInterstitial() { interstitialsShown++; }
}

/// <summary>Stand-in for the ad placement sample script on the "PlacementExample" object.</summary>
public class PlacementExample : MonoBehaviour
{
	public int refreshes;

	public void yamabuskoushin() { refreshes++; }
}

namespace GoogleMobileAds.Api
{
	public class AdSize { }

	public class AdRequest { }
}
