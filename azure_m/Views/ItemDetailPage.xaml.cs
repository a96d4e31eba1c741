/*
 * Loads the item detail page's layout from XAML and binds a new, unshared view model to it.
 */
using azure_m.ViewModels;


using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace azure_m.Views
{
    public partial class ItemDetailPage : ContentPage
    {
        public ItemDetailPage()
        {
            InitializeComponent();

            BindingContext = new ItemDetailViewModel();
        }
    }
}
