/*
 * Window model for the proxy settings window. Its constructor builds a ProxySettingViewModel with
 * the shared main window model and exposes it through proxyViewModel for binding.
 */
namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public class Win_ProxySettingViewModel : ObservableObject
    {
        public MainWindowModel mainWindowViewModel;

        private IPageViewModel _proxyViewModel;

        public Win_ProxySettingViewModel(MainWindowModel main)
        {
            mainWindowViewModel = main;
            proxyViewModel = new ProxySettingViewModel(mainWindowViewModel);
        }

        #region PageViewModels
        public IPageViewModel proxyViewModel
        {
            get
            {
                return _proxyViewModel;
            }
            set
            {
                // Raises a change notification only when a different instance is assigned.
                if (_proxyViewModel != value)
                {
                    _proxyViewModel = value;
                    OnPropertyChanged("proxyViewModel");
                }
            }

        }
        #endregion
    }
}
