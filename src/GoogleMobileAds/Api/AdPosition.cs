namespace GoogleMobileAds.Api {
  /// <summary>
  /// Represents the position of an ad within the view.
  /// </summary>
  public enum AdPosition {
    Top,
    Bottom,
  }
}
