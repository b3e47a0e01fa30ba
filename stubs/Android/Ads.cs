// Stand-in of Google Mobile Ads (Android.Gms.Ads): no network; a request fills at once and what shows is recorded.
using Android.Content;
using Android.Views;
using StandIn;

namespace Android.Gms.Ads
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }

    public class AdView : View
    {
        public void LoadAd(AdRequest request) => Device.Current.Record("banner loaded: " + IdName);
    }

    public class InterstitialAd
    {
        public InterstitialAd(Context context) { }

        public string AdUnitId { get; set; }
        public bool IsLoaded { get; private set; }

        public void LoadAd(AdRequest request) => IsLoaded = true;

        public void Show()
        {
            IsLoaded = false;
            Device.Current.Record("interstitial shown: " + AdUnitId);
        }
    }
}
