/*
 * Loads AdMob banner and interstitial ads, issuing each load request on the UI thread. The
 * constructor creates an interstitial and starts loading it. ShowInterstitialAd sets
 * MainActivity.IsAdInQueue, checks every 100 ms until the ad is loaded, shows it, then creates and
 * loads a fresh one before clearing the flag.
 */
using System;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Gms.Ads;

namespace what_is_My_IP
{
	class MyAdmob
	{
		InterstitialAd interstitialAd;
		string interstitialId;


		public MyAdmob(string interstitialId, Activity activity)
		{
			this.interstitialId = interstitialId;
			InitInterstitialAd(activity);
		}


		public static void LoadBannerAd(AdView bannerView, Activity activity)
		{
			activity.RunOnUiThread(() =>
			{
				bannerView.LoadAd(new AdRequest.Builder().Build());
			});
		}


		void InitInterstitialAd(Activity activity)
		{
			interstitialAd = new InterstitialAd(Application.Context);
			interstitialAd.AdUnitId = interstitialId;
			var adRequest = new AdRequest.Builder().Build();
			activity.RunOnUiThread(() =>
			{
				interstitialAd.LoadAd(adRequest);
			});
		}


		public async void ShowInterstitialAd(Activity activity)
		{
			MainActivity.IsAdInQueue = true;
			while (true)
			{
				if (interstitialAd.IsLoaded)
				{
					interstitialAd.Show();
					// A shown interstitial is replaced with a new one, so a later call has one
					// loading.
					InitInterstitialAd(activity);
					MainActivity.IsAdInQueue = false;
					break;
				}
				await Task.Delay(100);
			}
		}

	}
}
