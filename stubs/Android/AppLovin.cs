// Stand-in for the AppLovin MAX binding: no ad network here; loading an ad only records that one was
// asked for.
using Android.Content;
using Android.Views;

namespace Com.Applovin.Mediation
{
    public interface IMaxAdViewAdListener
    {
    }
}

namespace Com.Applovin.Mediation.Ads
{
    public class MaxAdView : ViewGroup
    {
        public MaxAdView(string adUnitId, Context context) : base(context)
        {
            AdUnitId = adUnitId;
        }

        public string AdUnitId { get; }

        public bool AdRequested { get; private set; }

        public void LoadAd() => AdRequested = true;

        public override string ToString() => $"MaxAdView {AdUnitId} (ad asked for: {(AdRequested ? "yes" : "no")})";
    }
}
