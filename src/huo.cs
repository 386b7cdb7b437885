using System;
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using Random = System.Random;
public class huo : MonoBehaviour
{private InterstitialAd interstitial;
    private BannerView bannerView; 
   public bool tr;
    void Start()
    {
       
      RequestInterstitial();
    
   tr = false;
    }
    private void RequestBanner()
    {
        #if UNITY_ANDROID
        string adUnitId = string.Empty; 
        #elif UNITY_IPHONE
            string adUnitId = string.Empty;
        #else
            string adUnitId = string.Empty;
        #endif

        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Called the request for banner
        AdRequest request = new AdRequest.Builder().Build();

        // Load the banner with the request.
        bannerView.LoadAd(request);
    }

   private void RequestInterstitial()
{
 
    #if UNITY_ANDROID
    	string adUnitId = "ca-app-pub-0000000000000000/0000000000";
#elif UNITY_IPHONE
        string adUnitId = string.Empty;
#else
        string adUnitId = string.Empty;
#endif 


    interstitial = new InterstitialAd(adUnitId);
	// Сообщаем запрос на показ межстраничной рекламы.
   AdRequest request = new AdRequest.Builder().Build();
	// Загружаем межстраничную рекламу.
   
	interstitial.LoadAd(request);
}
public void destroyInterstital()
{
    interstitial.Destroy();
}

public void ReqInter()
{
    tr = true;
    RequestInterstitial();
    
}
public void showInterstital()
{
    if (interstitial.IsLoaded()) {
		interstitial.Show();
	}
}
}
