/*
 * Runs the app end to end on the Android stubs. Each test relaunches from SplashActivity,
 * navigates the Shell to a route and inspects the page made for it. Helpers read the items a
 * page's list binds and draw single rows from its template. The facts check the flyout, search
 * filtering, the daily window, handlers that must absorb their own failures, the source and banner
 * views, and the family-tag converter.
 */
using System.Collections.Generic;
using System.Linq;
using Com.Applovin.Mediation.Ads;
using GeezMedbileGis.Converters;
using GeezMedbileGis.CustomRenderers;
using GeezMedbileGis.Droid;
using GeezMedbileGis.Droid.Renderers;
using GeezMedbileGis.Models;
using GeezMedbileGis.Services;
using GeezMedbileGis.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

// Xamarin.Forms keeps its application and platform in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GeezMedbileGis.Tests
{
    public class AppTests
    {
        /// <summary>Launches the app as the device does, then shows the Shell page at the route.</summary>
        static Page Open(string route)
        {
            var context = Android.App.Application.Context;
            // A fresh launch each time: the splash leads to MainActivity, whose OnCreate sets a
            // new App as current, so no test sees another's page state.
            context.StartActivity(new Android.Content.Intent(context, typeof(SplashActivity)));
            var shell = (Shell)Application.Current.MainPage;
            shell.GoToAsync("//" + route).Wait();
            return ((IShellContentController)shell.CurrentItem.CurrentItem.CurrentItem).GetOrCreateContent();
        }

        /// <summary>
        /// Casts the bound ItemsSource, so a page that binds anything other than GissDictionary
        /// items fails here.
        /// </summary>
        static List<GissDictionary> Listed(Page page) =>
            ((IEnumerable<GissDictionary>)page.FindByName<CollectionView>("listView").ItemsSource).ToList();

        /// <summary>
        /// Draws one row as the list would: it builds the template's Frame, binds the entry and
        /// returns the texts of its visible labels.
        /// </summary>
        static string[] Drawn(Page page, GissDictionary entry)
        {
            var item = (Frame)page.FindByName<CollectionView>("listView").ItemTemplate.CreateContent();
            item.BindingContext = entry;
            return ((StackLayout)item.Content).Children.Where(v => v.IsVisible).Cast<Label>().Select(l => l.Text).ToArray();
        }

        [Fact]
        public void SplashLeadsToMainActivityWithTheShell()
        {
            Open("GissDictionaryPage");

            Assert.IsType<MainActivity>(Android.App.Activity.Foreground);
            var shell = Assert.IsType<AppShell>(Assert.IsType<App>(Application.Current).MainPage);
            Assert.Equal(new[] { "መድብለ ግስ", "የዕለቱ ፲ ግሶች", "ስለ", "ምንጭ" },
                shell.Items.Where(i => !(i is IMenuItemController)).Select(i => i.Title));
            Assert.Equal(4, shell.Items.Count(i => i is IMenuItemController));
        }

        [Fact]
        public void DictionaryListsEveryEntryTaggedWithItsFamily()
        {
            var page = Open("GissDictionaryPage");

            var listed = Listed(page);
            Assert.Equal(GissDataService.GetGissList().Select(g => g.geez), listed.Select(g => g.geez));
            // A row shows the Ge'ez form, with each ፡-separated part tagged by its code, then the
            // Amharic meaning; the last entry's codes 7 and 2 tag its two parts in turn.
            Assert.Equal(new[] { "ቀተለ [ቀተ]", "ገደለ" }, Drawn(page, listed[0]));
            Assert.Equal(new[] { "ሰብሐ [ክህ]፡ሰበሐ [ቀደ]", "አመሰገነ" }, Drawn(page, listed.Last()));
        }

        [Fact]
        public void GeezBoxFiltersAndEmptyBoxShowsAll()
        {
            var page = Open("GissDictionaryPage");
            var box = page.FindByName<Entry>("GeezSearchEntry");

            // Only ቀተለ and ቀደሰ contain ቀ, both as their first letter, so this holds whether the
            // filter matches prefixes or substrings.
            box.Text = "ቀ";
            Assert.Equal(new[] { "ቀተለ", "ቀደሰ" }, Listed(page).Select(g => g.geez));
            box.Text = "";
            // 18 is the full data count, so clearing the box removes the filter.
            Assert.Equal(18, Listed(page).Count);
        }

        [Fact]
        public void AmharicBoxFiltersOnTheMeaning()
        {
            var page = Open("GissDictionaryPage");
            var box = page.FindByName<Entry>("AmharicSearchEntry");

            box.Text = "አመሰገነ";
            Assert.Equal(new[] { "ቀደሰ", "ሰብሐ፡ሰበሐ" }, Listed(page).Select(g => g.geez));
            box.Text = "";
            Assert.Equal(18, Listed(page).Count);
        }

        [Fact]
        public void DailyPageShowsTheSameTenConsecutiveVerbsAllDay()
        {
            var page = Open("DailyVerbStudyPage");
            var all = GissDataService.GetGissList().Select(g => g.geez).ToList();

            var daily = Listed(page).Select(g => g.geez).ToList();
            Assert.Equal(10, daily.Count);
            var first = all.IndexOf(daily[0]);
            // The ten run in a row from the first one shown and wrap past the end as DailyVerbs
            // does. This also requires DbService to list entries in GissDataService's order.
            Assert.Equal(Enumerable.Range(first, 10).Select(i => all[i % all.Count]), daily);
            // A second page built on the same day gets the same ten.
            Assert.Equal(daily, Listed(new DailyVerbStudyPage()).Select(g => g.geez));
            // Rows on the daily page are drawn like dictionary rows.
            Assert.Equal(Drawn(new GissDictionaryPage(), Listed(page)[0]), Drawn(page, Listed(page)[0]));
        }

        // No browser opens here: the failed launch must end in the handler's own catch.
        [Fact]
        public void DonationButtonEndsInItsOwnCatch()
        {
            var about = (ContentPage)Open("AboutPage");

            ((IButtonController)((StackLayout)about.Content).Children.OfType<Button>().Single()).SendClicked();
        }

        [Fact]
        public void MenuLinksEndInTheirOwnCatch()
        {
            Open("GissDictionaryPage");
            var shell = (Shell)Application.Current.MainPage;

            // Each menu item is activated in turn; any exception escaping Activate fails the test.
            foreach (var link in shell.Items.OfType<IMenuItemController>())
                link.Activate();
        }

        [Fact]
        public void SourcePageNamesBothBooks()
        {
            var books = ((StackLayout)((ContentPage)Open("SourcePage")).Content).Children.OfType<StackLayout>().Single();

            // Substring(0, 2) takes each label's numeral and dot, so the books must be labelled ፩.
            // and ፪. in that order.
            Assert.Equal(new[] { "፩.", "፪." }, books.Children.Cast<Label>().Select(l => l.Text.Substring(0, 2)));
        }

        [Fact]
        public void BannerIsAnAppLovinViewWithTheAdUnitAndAnAdAskedFor()
        {
            var page = (ContentPage)Open("GissDictionaryPage");
            // The page's content is a ContentView holding a StackLayout whose last child is the
            // footer; the footer's only child must be the banner.
            var foot = (StackLayout)((StackLayout)((ContentView)page.Content).Content).Children.Last();
            var banner = (ALBannerView)foot.Children.Single();

            var renderer = Assert.IsType<ALBannerViewRenderer>(Platform.CreateRendererWithContext(banner, Android.App.Activity.Foreground));
            var adView = Assert.IsType<MaxAdView>(renderer.Control);
            Assert.Equal("YOUR_AD_UNIT_ID", adView.AdUnitId);
            // AdRequested turns true only through LoadAd, so the renderer must have asked for an
            // ad while setting itself up.
            Assert.True(adView.AdRequested);
        }

        [Theory]
        [InlineData("ሰብሐ፡ሰበሐ", "7፡2", "ሰብሐ [ክህ]፡ሰበሐ [ቀደ]")]
        [InlineData("ሀ፡ለ፡ሐ", "1፡2", "ሀ [ቀተ]፡ለ [ቀደ]፡ሐ")]
        [InlineData("ቀተለ", "9", "ቀተለ")]
        [InlineData("ቀተለ", null, "ቀተለ")]
        public void ConverterTagsEachPartWithItsFamily(string geez, string codes, string shown)
        {
            // Codes reach the converter as a Label's Text. In the second case the third part has
            // no code and stays bare, and code 9 gets no tag.
            object parameter = codes == null ? null : new Label { Text = codes };

            Assert.Equal(shown, new GeezWordConverter().Convert(geez, typeof(string), parameter, null));
        }
    }
}
