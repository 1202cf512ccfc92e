/*
 * Base of every view model: raises PropertyChanged for the bindings. Both names are used by the
 * pages, so RaisePropertyChanged hands on to OnPropertyChanged.
 */
using System.ComponentModel;

namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public abstract class ObservableObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged(string propertyName)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
