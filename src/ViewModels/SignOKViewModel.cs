/*
 * Confirmation page shown after a successful sign-up. It holds the display text for the new user's
 * ID and offers one command that returns the main window to the login view.
 */
using System.Windows.Input;

namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public class SignOKViewModel : ObservableObject, IPageViewModel
    {
        private MainWindowModel _mainWindowViewModel;

        
        public string Name
        {
            get
            {
                return "SignUpOkViewModel";
            }
        }
        #region userId 
        public string userId
        {
            get { return _userId; }
            set
            {
                _userId = value;
                OnPropertyChanged("userId");
            }
        }
        private string _userId = string.Empty;
        #endregion
        

        ICommand _GotoMainCommand;

        public SignOKViewModel(MainWindowModel mainWindowViewModel)
        {
            _mainWindowViewModel = mainWindowViewModel;
        }

        /// <summary>
        /// Builds the display text by appending the suffix 님 to the given ID; for "abcd", userId
        /// becomes "abcd님".
        /// </summary>
        public void init(string signUpUserId)
        {
            userId = signUpUserId + "님";
        }

        #region 명렁어
        public System.Windows.Input.ICommand GotoMainCommand
        {
            get
            {
                // Created once on first read and reused after that.
                if (_GotoMainCommand == null)
                    _GotoMainCommand = new RelayCommand(param => GotoLogin());
                return _GotoMainCommand;
            }
        }
        #endregion

        #region GoToMain
        public void GotoLogin()
        {
            _mainWindowViewModel.SetViewControl("Login", true);
        }
        #endregion
    }
}
