/*
 * Shows WarnViewPage as the root page once the application is constructed.
 */
using azure_m.Views;
using Xamarin.Forms;

namespace azure_m
{
    public class App : Application
    {
        public App()
        {
            MainPage = new WarnViewPage();
        }
    }
}
