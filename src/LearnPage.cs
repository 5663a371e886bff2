/*
 * Shows a web page in a WebView if the device reports internet access, or an alert if not. The
 * check runs only once, from the constructor, so access gained later does not reload the page.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace App26
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LearnPage : ContentPage
    {
        public LearnPage()
        {
            InitializeComponent();

            LoadWebsite();
        }

        private async void LoadWebsite()
        {
            if (CheckInternetConnection())
            {
                WebViewControl.Source = "https://tax-consult.example/tax/tax.php";
            }
            else
            {
                await DisplayAlert("خطا", "اتصال به اینترنت برقرار نیست", "باشه");
            }
        }

        private bool CheckInternetConnection()
        {
            // Only full internet access counts; constrained or local-only access leads to the
            // alert.
            return Connectivity.NetworkAccess == NetworkAccess.Internet;
        }
    }
}
