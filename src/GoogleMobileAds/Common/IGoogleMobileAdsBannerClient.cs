using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
  /// <summary>
  /// A platform client that shows banner ads.
  /// </summary>
  internal interface IGoogleMobileAdsBannerClient
  {
    /// <summary>
    /// The view must be created before LoadAd, show or hide act on it.
    /// </summary>
    void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

    void LoadAd(AdRequest request);

    void ShowBannerView();

    void HideBannerView();

    void DestroyBannerView();
  }
}
