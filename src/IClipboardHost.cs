using System.ComponentModel;

namespace App
{
    /// <summary>
    /// Base of the view models and list items: OnPropertyChanged raises PropertyChanged.
    /// </summary>
    public abstract class IClipboardHost : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }
    }
}
