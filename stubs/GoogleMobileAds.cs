// Stand-in for the Google Mobile Ads plug-in: the types Ads holds. It serves no ad.
namespace GoogleMobileAds.Api;

public class BannerView { }

public class InterstitialAd { }
