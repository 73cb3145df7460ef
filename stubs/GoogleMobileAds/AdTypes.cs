// Stand-ins for the ad plug-in's AdSize and AdRequest, which the two client interfaces in
// src/GoogleMobileAds/Common name. Ad services are not rebuilt here and nothing calls the
// interfaces, so the types are plain and have no members.
namespace GoogleMobileAds.Api
{
    public class AdSize { }

    public class AdRequest { }
}
