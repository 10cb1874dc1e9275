/*
 * Stand-in for the AdMob SDK (not its code): loading a banner raises its loaded event, an
 * interstitial is loaded after LoadAd, and showing either writes one line.
 */
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		string adUnitId;
		public event EventHandler<EventArgs> OnAdLoaded;
		public BannerView(string adUnitId, AdSize adSize, AdPosition position) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { OnAdLoaded?.Invoke(this, EventArgs.Empty); }
		public void Show() { Engine.Log("banner " + adUnitId); }
	}

	public class InterstitialAd
	{
		string adUnitId;
		bool loaded;
		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }
		public bool IsLoaded() { return loaded; }
		public void Show() { Engine.Log("interstitial " + adUnitId); }
	}
}
