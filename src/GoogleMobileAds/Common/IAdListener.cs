namespace GoogleMobileAds.Common
{
  /// <summary>
  /// Receives the events raised by an ad.
  /// </summary>
  internal interface IAdListener
  {
    void FireAdLoaded();

    /// <summary>
    /// The message describes why the load failed.
    /// </summary>
    void FireAdFailedToLoad(string message);

    void FireAdOpened();

    void FireAdClosing();

    void FireAdClosed();

    void FireAdLeftApplication();
  }
}
