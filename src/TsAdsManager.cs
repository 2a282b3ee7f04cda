using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// It is the main system for manage the complete Ad system for this game.
/// </summary>

public class TsAdsManager : MonoBehaviour
{
	[Header("Google Ad Id's")]
	public string PSBannerID = "";
	[Space(8)]
	public string PSInterstitialID = "";
	[Space(8)]
	public string PSUnityID = "";
	[Space(20)]
	public string GooglePackage = "";
	
	[Space(8)]
	[Header("Apple Ad Id's")]
	public string APBannerID = "";
	[Space(8)]
	public string APInterstitialID = "";
	[Space(8)]
	public string APUnityID = "";
	[Space(8)]
	public string AppleURL = "";
	
	[Space(20)]
	public AMPosition BannerPosition;
	
	[Space(20)]
	public AccountName GameAccount;
	
	public bool IOSBannerTest;

	static string AMInterstitialLoc;
	static string AndroidUnityIDLoc;
	static string IOSUnityIDLoc;
	static string AppleUrlLoc;
	static string BannerPosLoc;
	static string GooglePackageLoc;
	static string AccountNameLoc;
	static bool BannerTestLoc;
	
	public static bool FirstTimeFlag;

	static string AMBannerLoc = null;

	public static BannerView banner;
	public static InterstitialAd interstitial;
	void Start()
	{		
		if(!FirstTimeFlag)
		{
			FirstTimeFlag = true;
			
			BannerPosLoc = BannerPosition.ToString();
			AccountNameLoc = GameAccount.ToString();
			AMBannerLoc = PSBannerID;
			  AMInterstitialLoc = PSInterstitialID;
			  AndroidUnityIDLoc = PSUnityID;
			  GooglePackageLoc = GooglePackage;
			InitializeAdmobBanner();
			InitializeAdmobInterstitial();
			InitializeUnityAds();
			InitializeChartboost();
		}
	}
	
	// Admob Banner Ad
	static void InitializeAdmobBanner()
	{
		if(BannerPosLoc.Equals("Top"))
		{
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Top);
		}
		else
		{
			banner = new BannerView (AMBannerLoc, AdSize.SmartBanner, AdPosition.Bottom);
		}
		banner.LoadAd (createAdRequest ());
		banner.Show ();
	}
	
	// Admob interstitial Ad
	public static void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd (AMInterstitialLoc);
		interstitial.LoadAd (createAdRequest ());
	}
	
	public static void ShowAdmobInterstitial()
	{
		interstitial.Show ();
	}
	
	private static AdRequest createAdRequest ()
	{
		return new AdRequest.Builder ().TagForChildDirectedTreatment(true).Build();
	}
	
	/// <summary>
	/// Displayed admobs banner Ad.
	/// </summary>
	public void VisibleAdmob() {
		banner.Show ();
	}
	
	/// <summary>
	/// This will hide the Banner ad.
	/// </summary>
	public void HideAdmob() {
		banner.Hide ();
	}
	
	// Initialize Unity video Ad
	public void InitializeUnityAds()
	{
		string unityIDLoc = null;
		
		#if UNITY_ANDROID
		unityIDLoc = AndroidUnityIDLoc;
		
		#elif UNITY_IPHONE
		unityIDLoc = IOSUnityIDLoc;      
		#endif 
		if (Advertisement.isSupported) {
			Advertisement.Initialize(unityIDLoc);
		}
	}
	
	public static void ShowUnityAd()
	{
		if (Advertisement.IsReady()) {
			Advertisement.Show();
		}
		else{
			ShowAdmobInterstitial();
		}
	}
	
	void InitializeChartboost()
	{
		Chartboost.cacheInterstitial(CBLocation.Default);
	}
	
	public static void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);        
	}
	
	// Called on Rate us button
	public static void RateUs()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			#if UNITY_ANDROID
			Application.OpenURL ("market://details?id="+GooglePackageLoc);
			#elif UNITY_IPHONE
			Application.OpenURL (AppleUrlLoc);
			#endif
		}
	}
	
	// Called on load more fun button
	public static void LoadMoreFun()
	{
		if(!GameManager.Instance.b_ExitDialogEnable)
		{
			if(AccountNameLoc.Equals("JalvaNex"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher One");
				#elif UNITY_IPHONE
				Application.OpenURL ("https://itunes.apple.com/in/developer/sample-publisher-one/id000000001");
				#endif
			}
			else if(AccountNameLoc.Equals("DorralorStudio"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher Two");
				#elif UNITY_IPHONE
				Application.OpenURL ("");
				#endif
			}
			else if(AccountNameLoc.Equals("BrameFen"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher Three");
				#elif UNITY_IPHONE
				Application.OpenURL ("");
				#endif
			}	
			else if(AccountNameLoc.Equals("TalriZa"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher Four");
				#elif UNITY_IPHONE
				Application.OpenURL("https://itunes.apple.com/in/developer/sample-publisher-four/id000000004");
				#endif
			}
			else if(AccountNameLoc.Equals("BrataLio"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher Five");
				#elif UNITY_IPHONE
				Application.OpenURL("");
				#endif
			}
			else if(AccountNameLoc.Equals("SelvaLin"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher Six");
				#elif UNITY_IPHONE
				Application.OpenURL("https://itunes.apple.com/in/developer/sample-publisher-six/id000000006");
				#endif
			}
			else if(AccountNameLoc.Equals("RenbeBex"))
			{
				#if UNITY_ANDROID
				Application.OpenURL("market://search?q=pub:Sample Publisher Seven");
				#elif UNITY_IPHONE
				Application.OpenURL("");
				#endif
			}
		}
	}
}
