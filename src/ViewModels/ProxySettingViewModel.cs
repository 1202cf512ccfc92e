/*
 * Page shown in the proxy settings window.
 */
namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public class ProxySettingViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// The shared main window model given by the page's creator, kept for the page's lifetime.
        /// </summary>
        private MainWindowModel _mainWindowViewModel;

        public ProxySettingViewModel(MainWindowModel mainWindowViewModel)
        {
            _mainWindowViewModel = mainWindowViewModel;
        }

        /// <summary>
        /// Fixed name required by IPageViewModel, the same for every instance.
        /// </summary>
        public string Name
        {
            get
            {
                return "ProxySettingViewModel";
            }
        }
    }
}
