/*
 * Hosts an AppLovin MAX banner as the Android view for the shared ALBannerView element. When an
 * element is first attached, the renderer builds a MaxAdView from the element's AdUnitId, sets it
 * to full width and 50 tall, starts loading an ad and installs it as the native control. Later
 * property changes on the element are not passed on to the banner.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Com.Applovin.Mediation.Ads;
using Com.Applovin.Mediation;
using GeezMedbileGis.CustomRenderers;
using GeezMedbileGis.Droid.Renderers;
using System.ComponentModel;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using System.Runtime;

[assembly: ExportRenderer(typeof(ALBannerView), typeof(ALBannerViewRenderer))]
namespace GeezMedbileGis.Droid.Renderers
{
    public class ALBannerViewRenderer : ViewRenderer<ALBannerView, MaxAdView>
    {
        readonly Context context;
        public ALBannerViewRenderer(Context _context) : base(_context)
        {

            this.context = _context;
        }
        public static void Init() { }
        protected override void OnElementChanged(ElementChangedEventArgs<ALBannerView> e)
        {
            base.OnElementChanged(e);

            var view = Element;
            // The banner is only built when a new element arrives and none was attached before, so
            // swapping in a different element does not build a second banner.
            if (view != null && e.OldElement == null)
            {
                MaxAdView adView = new MaxAdView(view.AdUnitId, context);
                // ViewGroup.LayoutParams takes pixels, so the height stays 50 pixels whatever the
                // screen density.
                adView.LayoutParameters = new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, 50);

                // Banner height on phones and tablets is 50 and 90, respectively
                // Load the ad
                adView.LoadAd();
                SetNativeControl(adView);

            }
        }

        /// <summary>
        /// This override is empty and does not call the base, so property changes such as a new
        /// AdUnitId do not reach the banner.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
    }
}
