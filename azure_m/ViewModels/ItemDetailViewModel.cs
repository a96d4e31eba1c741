/*
 * Holds the title, text and description for a detail page and raises PropertyChanged with the
 * property's name on every set, so bindings refresh.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace azure_m.ViewModels
{
    public class ItemDetailViewModel : INotifyPropertyChanged
    {
        string title, text, description;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Title
        {
            get => title;
            set => SetProperty(ref title, value);
        }

        public string Text
        {
            get => text;
            set => SetProperty(ref text, value);
        }

        public string Description
        {
            get => description;
            set => SetProperty(ref description, value);
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name; the event fires even when the new
        /// value equals the old one.
        /// </summary>
        void SetProperty(ref string field, string value, [CallerMemberName] string propertyName = null)
        {
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
