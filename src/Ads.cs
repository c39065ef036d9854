/*
 * Holds the state for Google Mobile Ads banner and interstitial ads, including the banner ad unit
 * id.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class Ads : MonoBehaviour {

	private BannerView bannerView;
    private InterstitialAd interstitial;
    private float deltaTime;
	private string banner_id = "ca-app-pub-0000000000000000/0000000000";

    private static string outputMessage = string.Empty;
}
