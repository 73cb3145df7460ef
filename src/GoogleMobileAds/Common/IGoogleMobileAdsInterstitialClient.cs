using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
  /// <summary>
  /// A platform client that shows interstitial ads.
  /// </summary>
  internal interface IGoogleMobileAdsInterstitialClient
  {
    void CreateInterstitialAd(string adUnitId);

    void LoadAd(AdRequest request);

    /// <summary>
    /// Checked before ShowInterstitial so nothing is shown until the ad has loaded.
    /// </summary>
    bool IsLoaded();

    void ShowInterstitial();

    void DestroyInterstitial();
  }
}
