using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
   /// <summary>
  /// Receives callbacks events from the native ad client.
  /// </summary>
  internal interface IAdListener {
    /// <summary>Invoked when an ad has finished loading.</summary>
    void FireAdLoaded();

    /// <summary>
    /// Invoked when an ad has failed to load with <see cref="AdFailedToLoadEventArgs"/>.
    /// </summary>
    /// <param name="message">The message.</param>
    void FireAdFailedToLoad(string message);

    /// <summary>Invoked when an ad is shown.</summary>
    void FireAdOpened();

    /// <summary>
    /// Invoked before an ad is closing, after <see cref="FireAdClosed"/> is
    /// called.
    /// </summary>
    void FireAdClosing();

    /// <summary>Invoked when an ad is closed.</summary>
    void FireAdClosed();

    /// <summary>Invoked when the user navigated away from the app.</summary>
    void FireAdLeftApplication();
  }
}
