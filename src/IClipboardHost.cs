using System.ComponentModel;

namespace App
{
    /// <summary>
    /// Base of the view models and list items. Every notify method raises PropertyChanged; the
    /// several names are the ones their callers use.
    /// </summary>
    public abstract class IClipboardHost : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        protected void NotifyPropertyChanged(string name) => this.OnPropertyChanged(name);

        protected void RaisePropertyChanged(string name) => this.OnPropertyChanged(name);

        protected void Set(string name) => this.OnPropertyChanged(name);

        protected void Notify(string name) => this.OnPropertyChanged(name);
    }
}
