/*
 * Shared Forms application whose main page is the AppShell navigation shell.
 */
using Xamarin.Forms;

namespace GeezMedbileGis
{
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();

            MainPage = new AppShell();
        }
    }
}
