/*
 * Cross-platform view that carries an ad unit identifier as a bindable property, so it can be set
 * from XAML or a binding.
 */
using Xamarin.Forms;

namespace GeezMedbileGis.CustomRenderers
{
    public class ALBannerView : View
    {
        #region Properties
        public string AdUnitId
        {
            get { return (string)GetValue(AdUnitIdProperty); }
            set { SetValue(AdUnitIdProperty, value); }
        }
        #endregion

        #region Bindable Properties
        /// <summary>
        /// Uses the expression-based generic Create overload, with an empty string as the default.
        /// </summary>
        public static readonly BindableProperty AdUnitIdProperty =
            BindableProperty.Create<ALBannerView, string>(p => p.AdUnitId, "");
        #endregion
    }
}
