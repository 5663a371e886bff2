/*
 * Handles the main page's buttons. One opens a contact menu that launches the chosen link or the
 * phone dialer. Another opens the system share sheet with the app's download link. A third pushes
 * the learning page. The handlers share no state, and each acts only on its own tap.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace App26
{
    public partial class MainPage : ContentPage
    {
        public MainPage()
        {
            InitializeComponent();
        }

        private async void OnContactUsClicked(object sender, EventArgs e)
        {
            // The action sheet returns the text of the tapped option. Cancelling or dismissing
            // gives a value that matches no case below, so nothing opens.
            var result = await DisplayActionSheet("تماس با ما", "لغو", null,
                new[]
                {
                    "یوتوب",
                    "ایتا",
                    "آپارات",
                    "تلگرام",
                    "واتساپ",
                    "مجوزها",
                    "اینستاگرام",
                    "کلاس آنلاین",
                    "تماس تلفنی"
                });

            // Each case must match its option text in the array above exactly. An option added
            // there without a matching case here does nothing when tapped.
            switch (result)
            {
                case "یوتوب":
                    Device.OpenUri(new Uri("https://www.youtube.com/@example-channel"));
                    break;
                case "ایتا":
                    Device.OpenUri(new Uri("https://eitaa.com/@example_channel"));
                    break;
                case "آپارات":
                    Device.OpenUri(new Uri("https://www.aparat.com/example_channel"));
                    break;
                case "تلگرام":
                    Device.OpenUri(new Uri("https://t.me/example_channel"));
                    break;
                case "واتساپ":
                    Device.OpenUri(new Uri("https://wa.me/qr/EXAMPLEQRCODE"));
                    break;
                case "مجوزها":
                    Device.OpenUri(new Uri("https://qr.mojavez.ir/track/0000000"));
                    break;
                case "اینستاگرام":
                    Device.OpenUri(new Uri("https://www.instagram.com/example_channel/?utm_source=qr&r=nametag"));
                    break;
                case "کلاس آنلاین":
                    Device.OpenUri(new Uri("https://meet.google.com/xxx-xxxx-xxx"));
                    break;
                // The tel: scheme sends the number to the device's dialer instead of a browser.
                case "تماس تلفنی":
                    Device.OpenUri(new Uri("tel:00000000000"));
                    break;
            }
        }

        private void OnShareClicked(object sender, EventArgs e)
        {
            // Shares the download link with a fixed caption; the share target decides how the two
            // are combined.
            ShareUri(@"https://tax-consult.example/tax_app.apk", "خدمات و مشاور مالیاتی نمونه");
        }

        async void ShareUri(string uri, string message)
        {
            await Share.RequestAsync(new ShareTextRequest
            {
                Uri = uri,
                Text = message,
                Title = "اشتراک گذاری"
            });
        }

        private async void OnLearnClicked(object sender, EventArgs e)
        {
            // Pushing relies on the NavigationPage set up at startup. Each tap builds a new
            // LearnPage, which checks the connection again.
            await Navigation.PushAsync(new LearnPage());
        }
    }
}
