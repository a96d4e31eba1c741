/*
 * Code-behind for a Xamarin.Forms page built from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace azure_m.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WarnViewPage : ContentPage
    {
        public WarnViewPage()
        {
            // Named XAML elements exist only after this call.
            InitializeComponent();
        }
    }
}
