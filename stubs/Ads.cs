// Stand-ins for the AdMob, Unity Ads and Chartboost SDKs: no network; each Show or Hide prints a
// line naming the ad kind and its id or place.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Top, Bottom }

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public class AdRequest
	{
		public class Builder
		{
			public Builder TagForChildDirectedTreatment(bool childDirected) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class BannerView
	{
		string id;
		AdPosition position;

		public BannerView(string id, AdSize size, AdPosition position)
		{
			this.id = id;
			this.position = position;
		}

		/// <summary>
		/// LoadAd ignores its request and fetches nothing in this stub, unlike the Google Mobile
		/// Ads SDK, which requests an ad from the network.
		/// </summary>
		public void LoadAd(AdRequest request) { }
		public void Show() { Console.WriteLine("banner " + id + " shown at " + position); }
		public void Hide() { Console.WriteLine("banner " + id + " hidden"); }
	}

	public class InterstitialAd
	{
		string id;

		public InterstitialAd(string id) { this.id = id; }

		public void LoadAd(AdRequest request) { }
		public void Show() { Console.WriteLine("interstitial " + id); }
	}
}

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static string gameId;
		public static bool isSupported = true;

		public static void Initialize(string id) { gameId = id; }
		public static bool IsReady() { return !string.IsNullOrEmpty(gameId); }
		public static void Show() { Console.WriteLine("unity video " + gameId); }
	}
}

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
		public override string ToString() { return "Default"; }
	}

	public static class Chartboost
	{
		public static void cacheInterstitial(CBLocation location) { }
		public static void showInterstitial(CBLocation location) { Console.WriteLine("chartboost interstitial " + location); }
	}
}
