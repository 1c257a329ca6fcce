using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {

  /// <summary>
  /// Represents the client side banner ad.
  /// </summary>
  internal interface IGoogleMobileAdsBannerClient {
    /// <summary>
    /// Creates the banner ad with a given size and position on screen.
    /// </summary>
    /// <param name="adUnitId">The ad placement Id.</param>
    /// <param name="adSize">Ad size.</param>
    /// <param name="position">Position.</param>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    /// <summary>
    /// Loads the ad.
    /// </summary>
    /// <param name="request">Ad request information.</param>
    void LoadAd(AdRequest request);

    /// <summary>
    /// Shows the banner ad.
    /// </summary>
    void ShowBannerView();

    /// <summary>
    /// Hides the banner ad.
    /// </summary>
    void HideBannerView();

    /// <summary>Destroys the banner ad.</summary>
    void DestroyBannerView();
  }

  /// <summary>
  /// Represents the client side interstitial ad.
  /// </summary>
  internal interface IGoogleMobileAdsInterstitialClient {
    /// <summary>
    /// Creates the interstitial ad with a given size and position on screen.
    /// </summary>
    /// <param name="adUnitId">The ad placement Id.</param>
    void CreateInterstitialAd(string adUnitId);

    /// <summary>
    /// Loads the ad.
    /// </summary>
    /// <param name="request">Ad request information.</param>
    void LoadAd(AdRequest request);
    
    /// <summary>
    /// Determines whether the ad is loaded.
    /// </summary>
    /// <returns><c>true</c> if the instance is loaded; otherwise,
    /// <c>false</c>.</returns>
    bool IsLoaded();

    /// <summary>
    /// Shows the interstitial ad.
    /// </summary>
    void ShowInterstitial();

    /// <summary>Destroys the interstitial ad.</summary>
    void DestroyInterstitial();
  }
}
