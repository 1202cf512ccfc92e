/*
 * Terms page shown before the sign-up form. On construction it loads the two term texts from the
 * server and then tracks two agreement boxes plus an all box. It opens RegisterViewModel only when
 * both agreements are ticked, and Cancel asks first before returning the main window to the login
 * view.
 */
using System.Windows.Input;
using N웹사이트트래픽증가프로그램.Helpers;
using Newtonsoft.Json.Linq;

namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public class TermConditionsViewModel : ObservableObject, IPageViewModel
    {
        public MainWindowModel mainWindowViewModel;


        public string Name
        {
            get
            {
                return "RegisterViewModel";
            }
        }

        #region 약관동의
        private bool _isOK1 = false;
        public bool isOK1
        {
            get { return _isOK1; }
            set
            {
                _isOK1 = value;
                RaisePropertyChanged("isOK1");
            }
        }

        private bool _isOK2 = false;
        public bool isOK2
        {
            get { return _isOK2; }
            set
            {
                _isOK2 = value;
                RaisePropertyChanged("isOK2");
            }
        }

        private bool _isOKAll = false;
        public bool isOKAll
        {
            get { return _isOKAll; }
            set
            {
                _isOKAll = value;
                RaisePropertyChanged("isOKAll");
            }
        }
        #endregion

        #region 약관 내용
        private string _termContext1 = "";

        public string termContext1
        {
            get { return _termContext1; }
            set
            {
                _termContext1 = value;
                RaisePropertyChanged("termContext1");
            }
        }

        private string _termContext2 = "";

        public string termContext2
        {
            get { return _termContext2; }
            set
            {
                _termContext2 = value;
                RaisePropertyChanged("termContext2");
            }
        }

        #endregion

        #region Command
        private ICommand _AllCheckCommand;
        private ICommand _CancelCommand;
        private ICommand _SignOkCommand;

        public TermConditionsViewModel(MainWindowModel _mainWindowViewModel)
        {
            // Setting through the properties raises change notifications for all three boxes
            // before the terms are loaded.
            isOK1 = isOK2 = isOKAll = false;

            mainWindowViewModel = _mainWindowViewModel;


            // Fetched during construction. On null the message is shown, both texts stay empty and
            // the page is still usable.
            var jsonObject = APIHelper.GetTerm();
            if (jsonObject == null)
            {
                Module_Main.ShowMessageBox("", "약관 내용을 불러올 수 없습니다.\r\n인터넷 환경 확인 후, 재시도 해주세요.");
                return;
            }
            // The reply must carry the keys di_terms and di_personal_information; their values are
            // shown as plain text.
            termContext1 = jsonObject["di_terms"].ToString();
            termContext2 = jsonObject["di_personal_information"].ToString();
        }
        #endregion

        private void SignUp()
        {
            // Both individual boxes must be true; isOKAll alone does not count.
            if (!isOK1 || !isOK2)
            {
                Module_Main.ShowMessageBox("", "이용약관에 모두 동의 후 다시 시도해주세요.");
                return;
            }
            mainWindowViewModel.ChangeViewModel(new RegisterViewModel(mainWindowViewModel));
        }

        private void AllCheck()
        {
            // Copies the current isOKAll into both boxes, so the all box drives the others.
            // Ticking both boxes one by one leaves isOKAll unchanged.
            isOK1 = isOK2 = isOKAll;
        }

        public void SignUpCancel()
        {
            // The answer is read from Module_Main.IsYesNo right after the dialog call.
            Module_Main.ShowMessageBoxYesNo("", "로그인 화면으로 돌아가시겠습니까?");

            if (Module_Main.IsYesNo == false) return;

            mainWindowViewModel.SetViewControl("Login", true);
        }

        public ICommand AllCheckCommand
        {
            get
            {
                // Created once on first read and reused after that.
                if (_AllCheckCommand == null)
                    _AllCheckCommand = new RelayCommand(param => AllCheck());
                return _AllCheckCommand;
            }
        }

        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                    _CancelCommand = new RelayCommand(param => SignUpCancel());
                return _CancelCommand;
            }
        }

        public System.Windows.Input.ICommand SignOkCommand
        {
            get
            {
                if (_SignOkCommand == null)
                    _SignOkCommand = new RelayCommand(param => SignUp());
                return _SignOkCommand;
            }
        }
    }
}
