/*
 * Loads the dictionary entries from DbService once, when the page is built, and shows them in
 * listView. Two text-changed handlers then filter that in-memory list by Geez or Amharic
 * substring, and show the full list again when the search entry is emptied.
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
    public partial class GissDictionaryPage : ContentPage
    {
        DbService dbService = new DbService();
        /// <summary>
        /// Both handlers filter this unfiltered list and never modify it, so clearing a search
        /// brings every entry back.
        /// </summary>
        public List<GissDictionary> GissList = new List<GissDictionary>();
        public GissDictionaryPage()
        {
            InitializeComponent();
            // This runs after InitializeComponent, so listView exists before its ItemsSource is
            // set.
            setData();
        }

        public async void setData() 
        {
            GissList = dbService.GetGissList();
            listView.ItemsSource = GissList;
        }

        private void SearchInGeez(object sender, TextChangedEventArgs e)
        {
            string SearchText = GeezSearchEntry.Text;

            if (SearchText.Length > 0)
            {
                // The match is a case-sensitive ordinal substring test. ToList builds a new list
                // and leaves GissList untouched.
                listView.ItemsSource = GissList.Where(g => g.geez.Contains(SearchText)).ToList();
            }
            else 
            {
                listView.ItemsSource = GissList;
            }
        }

        private void SearchInAmharic(object sender, TextChangedEventArgs e)
        {
            string SearchText = AmharicSearchEntry.Text;

            // Each handler filters the full list, so typing here replaces any filter set from the
            // Geez entry.
            if (SearchText.Length > 0)
            {
                listView.ItemsSource = GissList.Where(g => g.amharic.Contains(SearchText)).ToList();
            }
            else
            {
                listView.ItemsSource = GissList;
            }
        }
    }
}
