/*
 * Shell code-behind whose four click handlers each open one fixed web address in the browser the
 * system prefers, using Xamarin.Essentials. Each handler reads only its own string field below and
 * shares no other state. Any exception from opening is caught and dropped, so a failed launch
 * shows the user nothing.
 */
using GeezMedbileGis.Views;
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace GeezMedbileGis
{
    public partial class AppShell : Shell
    {
        /// <summary>
        /// Each address is read by exactly one handler below.
        /// </summary>
        string developerUrl = "https://store.example/apps/dev?id=0000000000000000000";
        string telegramUrl = "https://chat.example/appmaker";
        string facebookUrl = "https://social.example/appmaker";
        string geezMemaryaUrl = "https://store.example/apps/details?id=com.example.learninglanguage";
        public AppShell()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The handler is async void to match the event signature, so an uncaught exception would
        /// escape to the UI context instead of to a caller, which is why the await sits inside try.
        /// </summary>
        async void OtherAppsClicked(object sender, EventArgs e)
        {
            try
            {
                await Browser.OpenAsync(developerUrl, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {

            }
        }
        async void TelegramClicked(object sender, EventArgs e)
        {
            try
            {
                await Browser.OpenAsync(telegramUrl, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {

            }
        }
        async void FacebookClicked(object sender, EventArgs e)
        {
            try
            {
                await Browser.OpenAsync(facebookUrl, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {

            }
        }
        async void GeezMemaryaClicked(object sender, EventArgs e)
        {
            try
            {
                await Browser.OpenAsync(geezMemaryaUrl, BrowserLaunchMode.SystemPreferred);
            }
            catch (Exception)
            {

            }
        }
    }
}
