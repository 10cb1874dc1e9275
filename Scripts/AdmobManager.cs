using System;
using UnityEngine;

using GoogleMobileAds.Api;

public class AdmobManager : MonoBehaviour
{

	private InterstitialAd interstitial;
	private BannerView bannerView;//하단배너.

	private void Start()
	{
        RequestBanner();
        RequestInterstitial();
    }

    private void RequestBanner()
    {
        string adUnitId = "YOUR_BANNER_AD_UNIT_ID";
        //애드몹에서 광고를 띄울 수 있는 배너의 크기 표준배너 가로 : 320 ,세로 : 50
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);// Bottom
        //애드 몹 전용 객체
        AdRequest request = new AdRequest.Builder().Build();
        //Called when an ad request has successfully loaded.
        bannerView.OnAdLoaded += HandleOnAdLoaded;
        bannerView.LoadAd(request);
    }

    private void HandleOnAdLoaded(object sender, EventArgs args)
    {
        bannerView.Show();

    }

    private void RequestInterstitial()
    {
        // Initialize an InterstitialAd.
        string adUnitId = "YOUR_INTERSTITIAL_AD_UNIT_ID";

        interstitial = new InterstitialAd(adUnitId);
        AdRequest request = new AdRequest.Builder().Build();
        interstitial.LoadAd(request);

    }

    public void ShowInter()
    {
        if (interstitial != null && interstitial.IsLoaded())
        {
            interstitial.Show();
        }
    }
}
