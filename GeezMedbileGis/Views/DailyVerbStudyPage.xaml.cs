/*
 * Shows ten verbs a day. They are chosen once, when the page is built, from the list that
 * DbService returns.
 */
using GeezMedbileGis.Models;
using GeezMedbileGis.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GeezMedbileGis.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DailyVerbStudyPage : ContentPage
    {
        DbService dbService = new DbService();
        public DailyVerbStudyPage()
        {
            InitializeComponent();
            listView.ItemsSource = DailyVerbs(dbService.GetGissList());
        }

        /// <summary>
        /// Ten consecutive entries, starting ten further on each day and wrapping round the list.
        /// </summary>
        List<GissDictionary> DailyVerbs(List<GissDictionary> gissList)
        {
            // Whole days since DateTime.MinValue, times ten. With 18 entries and day 3, first is
            // 30, which gives indices 12..17 and then 0..3.
            long first = DateTime.Today.Ticks / TimeSpan.TicksPerDay * 10;
            // Min stops a short list from repeating entries; an empty list gives no items and no
            // modulo by zero.
            return Enumerable.Range(0, Math.Min(10, gissList.Count))
                .Select(i => gissList[(int)((first + i) % gissList.Count)])
                .ToList();
        }
    }
}
