/*
 * Main window model shared by every page. It holds the current page; with no page the login view,
 * the program's home, is shown.
 */
namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public class MainWindowModel : ObservableObject
    {
        private IPageViewModel _currentPageViewModel;

        public IPageViewModel CurrentPageViewModel
        {
            get { return _currentPageViewModel; }
            set
            {
                _currentPageViewModel = value;
                OnPropertyChanged("CurrentPageViewModel");
                OnPropertyChanged("LoginViewVisible");
            }
        }

        /// <summary>
        /// Visibility of the login view: Visible while no page is current.
        /// </summary>
        public string LoginViewVisible
        {
            get { return CurrentPageViewModel == null ? "Visible" : "Collapsed"; }
        }

        public void ChangeViewModel(IPageViewModel viewModel)
        {
            CurrentPageViewModel = viewModel;
        }

        /// <summary>
        /// Showing "Login" brings the login view back by leaving no page current.
        /// </summary>
        public void SetViewControl(string viewName, bool isShow)
        {
            if (viewName.Equals("Login") && isShow)
                CurrentPageViewModel = null;
        }
    }
}
