/*
 * Shows a XAML-defined page whose button handler opens a donation web address in the platform's
 * preferred browser.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;

namespace GeezMedbileGis.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AboutPage : ContentPage
    {
        string donationUrl = "https://www.paypal.com/donate/?hosted_button_id=YOUR_BUTTON_ID";

        public AboutPage()
        {
            InitializeComponent();
        }

        private async void BuyMeCoffeeClicked(object sender, EventArgs e)
        {
            try
            {
                // Any exception from opening the browser is caught and ignored, so the page stays
                // unchanged.
                await Browser.OpenAsync(donationUrl, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {
            }
        }
    }
}
