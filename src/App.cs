/*
 * Starts the app with the main page wrapped in a navigation stack.
 */
using Xamarin.Forms;

namespace App26
{
	public partial class App : Application
	{
		public App ()
		{
			InitializeComponent ();

			// The wrapper gives pages a stack to push onto.
			MainPage = new NavigationPage(new MainPage());
		}

		protected override void OnStart ()
		{
		}

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}
	}
}
