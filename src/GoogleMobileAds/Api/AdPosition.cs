namespace GoogleMobileAds.Api
{
  /// <summary>
  /// Where an ad view is placed on the screen.
  /// </summary>
  public enum AdPosition
  {
    /// <summary>
    /// Explicit values keep the numbers fixed when passed to native code.
    /// </summary>
    Top = 0,
    Bottom = 1,
    TopLeft = 2,
    TopRight = 3,
    BottomLeft = 4,
    BottomRight = 5,
  }
}
