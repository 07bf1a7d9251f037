/*
 * Code-behind for a Xamarin.Forms page whose XAML is compiled at build time; the constructor only
 * builds that layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace GeezMedbileGis.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SourcePage : ContentPage
    {
        public SourcePage()
        {
            InitializeComponent();
        }
    }
}
