/*
 * Drives the sign-up form. Each input field starts out holding placeholder text. A focus command
 * clears that text, and a lost-focus command runs a checker that validates the value, shows or
 * hides a message and sets a private ok flag. The ID check can also ask the server through
 * APIHelper.CheckedID, and the email code check compares against a stored code, but each does this
 * only when its button passes "Btn". SignUp runs AllChecker over all ok flags, then sends the
 * fields through APIHelper.ConfirmJoin and, on a true result, swaps the main window's page to
 * SignOKViewModel. The placeholder strings mark "no input", so the initial value, UserInfoFocus
 * and each checker must use exactly the same text.
 */
using HtmlAgilityPack;
using N웹사이트트래픽증가프로그램.Helpers;
using N웹사이트트래픽증가프로그램.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Windows.Input;

namespace N웹사이트트래픽증가프로그램.ViewModels
{
    /// <summary>
    /// Implements IPageViewModel so MainWindowModel can host it as a page. All form values and ok
    /// flags live on the instance, so a new instance always starts with a blank form and every flag
    /// false.
    /// </summary>
    public class RegisterViewModel : ObservableObject, IPageViewModel
    {
        /// <summary>
        /// Shared main window model, used to switch to the confirmation page on success and back to
        /// the login view on cancel.
        /// </summary>
        public MainWindowModel _mainWindowViewModel;


        /// <summary>
        /// Fixed page identifier; every instance returns the same text.
        /// </summary>
        public string Name
        {
            get
            {
                return "RegisterViewModel";
            }
        }
        #region 유저아이디
        /// <summary>
        /// Starts as the ID placeholder. UserInfoFocus("Id") and AlreadyIDChecker compare against
        /// this exact string to tell a prompt from a typed ID.
        /// </summary>
        private string _userId = "아이디를 입력해주세요.";
        public string userId
        {
            get { return _userId; }
            set
            {
                if (_userId != value) _IdOk = false;
                _userId = value;
                OnPropertyChanged("userId");
            }
        }

        /// <summary>
        /// Message shown beside the ID box while idAlreadyCheckMsgVisible is Visible.
        /// AlreadyIDChecker overwrites it with the reason the current ID was rejected.
        /// </summary>
        private string _idCheckMsg = "이름을 입력해주세요.";

        public string idCheckMsg
        {
            get { return _idCheckMsg; }
            set
            {
                _idCheckMsg = value;
                OnPropertyChanged("idCheckMsg");
            }
        }
        #endregion

        #region 패스워드
        /// <summary>
        /// Starts as the password placeholder. PwdChecker puts it back when the box is left empty,
        /// and UserInfoFocus("Pwd") clears it on focus.
        /// </summary>
        private string _userPwd = "영문,숫자 8자리 이상";
        public string userPwd
        {
            get { return _userPwd; }
            set
            {
                _userPwd = value;
                OnPropertyChanged("userPwd");
            }
        }

        private string _pwdCheckMsg = "비밀번호를 입력해 주세요.";

        public string pwdCheckMsg
        {
            get { return _pwdCheckMsg; }
            set
            {
                _pwdCheckMsg = value;
                OnPropertyChanged("pwdCheckMsg");
            }
        }
        #endregion

        #region 패스워드 확인
        /// <summary>
        /// Starts as the confirm placeholder. PwdChecker skips its automatic confirm recheck while
        /// the field still holds this exact text.
        /// </summary>
        private string _userPwdConfirm = "위 비밀번호와 일치하게 입력해 주세요.";
        public string userPwdConfirm
        {
            get { return _userPwdConfirm; }
            set
            {
                _userPwdConfirm = value;
                OnPropertyChanged("userPwdConfirm");
            }
        }
        #endregion

        #region 이름
        private string _userName = "이름을 입력해주세요.";
        public string userName
        {
            get { return _userName; }
            set
            {
                _userName = value;
                OnPropertyChanged("userName");
            }
        }
        #endregion

        #region 이메일
        /// <summary>
        /// Starts as the email placeholder. EmailChecker restores it when the box is left empty,
        /// and UserInfoFocus("Email") clears it.
        /// </summary>
        private string _userEmail = "이메일을 입력해주세요.";
        public string userEmail
        {
            get { return _userEmail; }
            set
            {
                if (_userEmail != value) _EmailOk = false;
                _userEmail = value;
                OnPropertyChanged("userEmail");
            }
        }

        private string _emailCheckMsg = "인증번호를 입력해주세요.";
        public string emailCheckMsg
        {
            get { return _emailCheckMsg; }
            set
            {
                _emailCheckMsg = value;
                OnPropertyChanged("emailCheckMsg");
            }
        }

        /// <summary>
        /// Holds the code the user types. CertNumChecker treats both empty text and this
        /// placeholder as no code entered.
        /// </summary>
        private string _emailConfirm = "인증번호를 입력해주세요.";
        public string emailConfirm
        {
            get { return _emailConfirm; }
            set
            {
                _emailConfirm = value;
                OnPropertyChanged("emailConfirm");
            }
        }
        #endregion

        #region 핸드폰번호
        /// <summary>
        /// Starts as the phone placeholder. PhoneNumChecker restores it when the box is left empty.
        /// </summary>
        private string _userPhoneNum = "'-' 빼고 입력해주세요.";
        public string userPhoneNum
        {
            get { return _userPhoneNum; }
            set
            {
                _userPhoneNum = value;
                OnPropertyChanged("userPhoneNum");
            }
        }

        private string _PhoneNumCheckMsg = "핸드폰 번호를 입력해 주세요.";

        public string PhoneNumCheckMsg
        {
            get { return _PhoneNumCheckMsg; }
            set
            {
                _PhoneNumCheckMsg = value;
                OnPropertyChanged("PhoneNumCheckMsg");
            }
        }
        #endregion

        #region idAlreadyCheckVisible

        /// <summary>
        /// The *Visible properties hold the text Visible or Hidden, names of WPF Visibility values.
        /// All start Hidden, so no message shows before a field is first checked.
        /// </summary>
        private string _idAlreadyCheckMsgVisible = "Hidden";

        public string idAlreadyCheckMsgVisible
        {
            get { return _idAlreadyCheckMsgVisible; }
            set
            {
                _idAlreadyCheckMsgVisible = value;
                OnPropertyChanged("idAlreadyCheckMsgVisible");
            }

        }

        private string _pwdCheckMsgVisible = "Hidden";

        public string pwdCheckMsgVisible
        {
            get { return _pwdCheckMsgVisible; }
            set
            {
                _pwdCheckMsgVisible = value;
                OnPropertyChanged("pwdCheckMsgVisible");
            }
        }

        private string _pwdConfirmCheckMsgVisible = "Hidden";

        public string pwdConfirmCheckMsgVisible
        {
            get { return _pwdConfirmCheckMsgVisible; }
            set
            {
                _pwdConfirmCheckMsgVisible = value;
                OnPropertyChanged("pwdConfirmCheckMsgVisible");
            }
        }

        private string _nameCheckMsgVisible = "Hidden";

        public string nameCheckMsgVisible
        {
            get { return _nameCheckMsgVisible; }
            set
            {
                _nameCheckMsgVisible = value;
                OnPropertyChanged("nameCheckMsgVisible");
            }
        }

        private string _emailCheckMsgVisible = "Hidden";
        public string emailCheckMsgVisible
        {
            get { return _emailCheckMsgVisible; }
            set
            {
                _emailCheckMsgVisible = value;
                OnPropertyChanged("emailCheckMsgVisible");
            }
        }

        private string _phoneNumCheckMsgVisible = "Hidden";
        public string phoneNumCheckMsgVisible
        {
            get { return _phoneNumCheckMsgVisible; }
            set
            {
                _phoneNumCheckMsgVisible = value;
                OnPropertyChanged("phoneNumCheckMsgVisible");
            }
        }
        #endregion

        #region Command
        /// <summary>
        /// Command backing fields, each filled on the first read of its property and reused after
        /// that.
        /// </summary>
        private ICommand _CancelCommand;
        private ICommand _IdAlreadyCheckCommand;
        private ICommand _IdLostFocusCommand;
        private ICommand _IdFocusCommand;

        private ICommand _PwdLostFocusCommand;
        private ICommand _PwdFocusCommand;

        private ICommand _PwdConfirmLostFocusCommand;
        private ICommand _PwdConfirmFocusCommand;

        private ICommand _NameLostFocusCommand;
        private ICommand _NameFocusCommand;

        private ICommand _EmailLostFocusCommand;
        private ICommand _EmailFocusCommand;
        private ICommand _emailConfirmLostFocusCommand;
        private ICommand _EmailCertSendCommand;
        private ICommand _EmailCertCheckCommand;
        private ICommand _CertNumFocusCommand;
        private ICommand _PhoneNumLostFocusCommand;
        private ICommand _PhoneNumFocusCommand;

        private ICommand _SignOkCommand;

        /// <summary>
        /// Only stores the main window model; every field value comes from its initializer.
        /// </summary>
        public RegisterViewModel(MainWindowModel mainWindowViewModel)
        {
            _mainWindowViewModel = mainWindowViewModel;
        }
        #endregion
        #region SignUp
        /// <summary>
        /// AllChecker shows its own message before returning false, so SignUp just stops when any
        /// flag is unset.
        /// </summary>
        public void SignUp()
        {
            if (!AllChecker()) return;
            // Runs only after every ok flag is true, and sends the raw field values, including the
            // confirm password.
            RepData repData = APIHelper.ConfirmJoin(userId, userPwd, userPwdConfirm, userName, userPhoneNum, userEmail);

            //0. 외부 환경으로 인한 네트워크등 문제 실패
            if (repData == null)
            {
                Module_Main.ShowMessageBox(null, "서버에 연결할 수 없습니다.");
                return;
            }

            //1. 회원가입 실패(실패사유)
            if ((bool)repData.resultData == false)
            {
                Module_Main.ShowMessageBox(null, "회원가입에 실패했습니다.");
            }

            //2. 회원가입 성공
            else
            {
                // The cast above unboxes resultData, so it must hold a bool. On true the page is
                // replaced by a fresh SignOKViewModel sharing the same main window model, showing
                // the new ID.
                SignOKViewModel signOKViewModel = new SignOKViewModel(_mainWindowViewModel);
                signOKViewModel.init(userId);
                _mainWindowViewModel.ChangeViewModel(signOKViewModel);
            }
        }

        /// <summary>
        /// Ok flags read by AllChecker. Each is set only by its own checker, and editing the ID or
        /// email clears its flag, so a field counts as valid only if its checker passed on its
        /// current value.
        /// </summary>
        bool _PhoneNumOk = false;
        bool _EmailOk = false;

        /// <summary>
        /// Code that CertNumChecker compares the typed email code against when run from its button.
        /// </summary>
        private string _serverCertNum = string.Empty;
        bool _IdOk = false;
        bool _PwdOk = false;
        bool _PwdConfirmOk = false;
        bool _NameOk = false;
        #endregion
        #region 회원가입 확인처리
        /// <summary>
        /// Tests the flags in a fixed order (ID, password, confirm, name, email, phone) and stops
        /// at the first false one, so the user sees one message at a time. For example, with the ID
        /// checked but a seven-character password, it shows only the password message and returns
        /// false.
        /// </summary>
        public bool AllChecker()
        {
            if (!_IdOk)
            {
                Module_Main.ShowMessageBox(null, "ID 중복확인 해주세요.");
                return false;
            }
            else if (!_PwdOk)
            {
                Module_Main.ShowMessageBox(null, "양식에 따라 비밀번호를 입력해 주세요.");
                return false;

            }
            else if (!_PwdConfirmOk)
            {
                Module_Main.ShowMessageBox(null, "비밀번호와 비밀번호 확인이 일치하지 않습니다.");
                return false;
            }
            else if (!_NameOk)
            {
                Module_Main.ShowMessageBox(null, "이름을 입력해주세요.");
                return false;

            }
            else if (!_EmailOk)
            {
                Module_Main.ShowMessageBox(null, "이메일을 인증해 주세요.");
                return false;
            }
            else if (!_PhoneNumOk)
            {
                Module_Main.ShowMessageBox(null, "휴대폰 번호를 정확하게 입력해 주세요.");
                return false;
            }

            return true;
        }
        #endregion
        #region 정보 체크기
        /// <summary>
        /// Only tests for empty text, so any non-empty value sets _PhoneNumOk. On empty it restores
        /// the placeholder and shows the message.
        /// </summary>
        public void PhoneNumChecker()
        {
            if (userPhoneNum.Equals(string.Empty))
            {
                userPhoneNum = "'-' 빼고 입력해주세요.";
                PhoneNumCheckMsg = "핸드폰 번호를 입력해 주세요.";
                phoneNumCheckMsgVisible = "Visible";
                _PhoneNumOk = false;
            }

            else
            {
                phoneNumCheckMsgVisible = "Hidden";
                _PhoneNumOk = true;
            }
        }
        /// <summary>
        /// Without an argument, as on lost focus, it only shows or hides the empty-input message.
        /// With "Btn" it also compares the typed code with _serverCertNum and sets _EmailOk only on
        /// an exact, case-sensitive match.
        /// </summary>
        public void CertNumChecker(string type = "")
        {
            // Empty text and the placeholder both count as no code, and either way _EmailOk is
            // reset to false.
            if (emailConfirm.Equals(string.Empty) || emailConfirm.Equals("인증번호를 입력해주세요."))
            {
                emailConfirm = "인증번호를 입력해주세요.";
                emailCheckMsg = "인증번호를 입력해주세요.";
                emailCheckMsgVisible = "Visible";
                _EmailOk = false;
            }
            else
            {
                emailCheckMsgVisible = "Hidden";

                if (type.Equals("Btn"))
                {
                    if (!emailConfirm.Equals(_serverCertNum))
                    {
                        emailCheckMsg = "인증 번호가 일치하지 않습니다.";
                        emailCheckMsgVisible = "Visible";
                        _EmailOk = false;
                    }
                    else
                    {
                        emailCheckMsgVisible = "Hidden";
                        _EmailOk = true;
                        Module_Main.ShowMessageBox(null, "인증이 성공했습니다.");
                    }
                }
            }
        }

        /// <summary>
        /// Asks the server to send a code to userEmail and keeps the code of its reply for
        /// CertNumChecker. A null reply leaves the stored code as it is.
        /// </summary>
        public void SendCertNum()
        {
            RepData repData = APIHelper.SendCertNum(userEmail);
            if (repData != null) _serverCertNum = repData.resultData.ToString();
        }

        /// <summary>
        /// Restores the email placeholder when the box is left empty. Only CertNumChecker sets
        /// _EmailOk; a changed email clears it.
        /// </summary>
        public void EmailChecker()
        {
            if (userEmail.Equals(string.Empty))
            {
                userEmail = "이메일을 입력해주세요.";
            }
        }

        /// <summary>
        /// Asks for confirmation and reads the answer from Module_Main.IsYesNo right after the
        /// dialog call. On no the form is kept; on yes the main window switches to the login view.
        /// </summary>
        public void SignUpCancel()
        {
            Module_Main.ShowMessageBoxYesNo("", "작성한 등록정보는 모두 삭제됩니다. 계속 진행하시겠습니까?");

            if (Module_Main.IsYesNo == false) return;

            _mainWindowViewModel.SetViewControl("Login", true);
        }

        /// <summary>
        /// Clears a field only when it still holds its own placeholder, so text the user typed
        /// survives refocusing. Unknown type names do nothing.
        /// </summary>
        public void UserInfoFocus(string type)
        {
            switch (type)
            {
                case "Id":
                    if (userId.Equals("아이디를 입력해주세요.")) userId = string.Empty;
                    break;
                case "Pwd":
                    if (userPwd.Equals("영문,숫자 8자리 이상")) userPwd = string.Empty;
                    break;
                case "PwdConfirm":
                    if (userPwdConfirm.Equals("위 비밀번호와 일치하게 입력해 주세요.")) userPwdConfirm = string.Empty;
                    break;
                case "Name":
                    if (userName.Equals("이름을 입력해주세요.")) userName = string.Empty;
                    break;
                case "Email":
                    if (userEmail.Equals("이메일을 입력해주세요.")) userEmail = string.Empty;
                    break;
                case "CertNum":
                    if (emailConfirm.Equals("인증번호를 입력해주세요.")) emailConfirm = string.Empty;
                    break;
                case "PhoneNum":
                    if (userPhoneNum.Equals("'-' 빼고 입력해주세요.")) userPhoneNum = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Lost focus calls this with no argument, which only checks presence and length. The ID
        /// button passes "Btn", which also asks the server. For example, "abc" gets the
        /// four-character message and clears _IdOk, while "abcd" hides the message and, from the
        /// button only, sets _IdOk if the server returns true.
        /// </summary>
        public void AlreadyIDChecker(string type = "")
        {

            // Empty text and the placeholder both count as no ID; the placeholder is put back so
            // the box is never left blank.
            if (userId.Equals(string.Empty) || userId.Equals("아이디를 입력해주세요."))
            {
                userId = "아이디를 입력해주세요.";

                idCheckMsg = "아이디를 입력해주세요.";
                idAlreadyCheckMsgVisible = "Visible";

                _IdOk = false;

            }
            else if (userId.Length < 4)
            {
                idCheckMsg = "아이디를 4자리 이상 입력해 주세요.";
                idAlreadyCheckMsgVisible = "Visible";
                _IdOk = false;
            }
            else
            {
                idAlreadyCheckMsgVisible = "Hidden";

                if (type.Equals("Btn"))
                {
                    // The call returns its reply directly, so the command's thread waits for the
                    // server before continuing.
                    RepData repData = APIHelper.CheckedID(userId);

                    // A null reply or a false result clears _IdOk; only a taken ID gets a message.
                    if (repData == null || (bool)repData.resultData == false)
                    {
                        //계정 중복일경우 - 중복으로 실패
                        _IdOk = false;
                        if (repData != null)
                        {
                            idCheckMsg = "이미 사용 중인 아이디입니다.";
                            idAlreadyCheckMsgVisible = "Visible";
                        }
                        return;
                    }
                    _IdOk = true;
                    //ID중복이 아닐경우 - 성공
                }
            }
        }

        //Regex 정규표현식
        public static bool CheckEnglishNumber(string letter)
        {
            // Returns true when the text contains at least one Latin letter or at least one digit
            // anywhere in it. For example, "가나다1" gives true and "가나다" gives false. It does not
            // require the whole text to be letters and digits.
            bool hasEnglishOrNumber = true;
            Regex engPattern = new Regex(@"[a-zA-Z]");
            bool isEng = engPattern.IsMatch(letter);
            Regex numPattern = new Regex(@"[0-9]");
            bool isNumber = numPattern.IsMatch(letter);

            if (!isEng && !isNumber)
            {
                hasEnglishOrNumber = false;
            }

            return hasEnglishOrNumber;
        }

        /// <summary>
        /// An empty type checks the password itself. Any other type, such as "confirm" from the
        /// confirm box, checks the confirm field against userPwd.
        /// </summary>
        public void PwdChecker(string type = "")
        {
            //일반 패스워드 체크일경우
            if (type.Equals(string.Empty))
            {
                if (userPwd.Equals(string.Empty))
                {
                    userPwd = "영문,숫자 8자리 이상";

                    pwdCheckMsg = "비밀번호를 입력해주세요.";
                    pwdCheckMsgVisible = "Visible";
                    _PwdOk = false;
                }
                else
                {

                    // The letter-or-digit test runs before the length test, and both failures show
                    // the same message text.
                    if (!CheckEnglishNumber(userPwd))
                    {
                        pwdCheckMsg = "영문,숫자 8자리 이상";
                        pwdCheckMsgVisible = "Visible";
                        _PwdOk = false;
                    }
                    else if (userPwd.Length < 8)
                    {
                        pwdCheckMsg = "영문,숫자 8자리 이상";
                        pwdCheckMsgVisible = "Visible";
                        _PwdOk = false;
                    }
                    else
                    {
                        pwdCheckMsgVisible = "Hidden";
                        _PwdOk = true;

                        // Whenever the password becomes valid and the confirm box holds real
                        // input, the confirm field is rechecked so _PwdConfirmOk follows the
                        // changed password. For example, changing "abcd1234" to "abcd12345" turns
                        // _PwdConfirmOk false until the confirm is retyped.
                        if (!userPwdConfirm.Equals(string.Empty) && !userPwdConfirm.Equals("위 비밀번호와 일치하게 입력해 주세요."))
                        {
                            PwdChecker("confirm");
                        }
                    }
                }
            }

            //패스워드 확인 체크일경우
            else
            {
                // An empty confirm box gets its placeholder back, and _PwdConfirmOk is cleared.
                if (userPwdConfirm.Equals(string.Empty))
                {
                    pwdConfirmCheckMsgVisible = "Visible";
                    userPwdConfirm = "위 비밀번호와 일치하게 입력해 주세요.";
                    _PwdConfirmOk = false;
                }
                else
                {
                    // Ordinal, case-sensitive comparison with the current userPwd.
                    if (!userPwdConfirm.Equals(userPwd))
                    {
                        pwdConfirmCheckMsgVisible = "Visible";
                        _PwdConfirmOk = false;
                    }
                    else
                    {
                        pwdConfirmCheckMsgVisible = "Hidden";
                        _PwdConfirmOk = true;
                    }
                }
            }
        }

        /// <summary>
        /// Any non-empty name is accepted. Empty text restores the placeholder and clears _NameOk.
        /// </summary>
        public void NameChecker()
        {
            if (userName.Equals(string.Empty))
            {
                userName = "이름을 입력해주세요.";
                nameCheckMsgVisible = "Visible";
                _NameOk = false;
            }
            else
            {
                nameCheckMsgVisible = "Hidden";
                _NameOk = true;
            }
        }

        /// <summary>
        /// Each command property creates its RelayCommand on first read and returns the cached one
        /// after that. Focus commands clear placeholders, and lost-focus commands run checkers
        /// without "Btn", so they never call the server.
        /// </summary>
        public System.Windows.Input.ICommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                    _CancelCommand = new RelayCommand(param => SignUpCancel());
                return _CancelCommand;
            }
        }

        public System.Windows.Input.ICommand IdAlreadyCheckCommand
        {
            get
            {
                // Passes "Btn", so this check includes the server call that can set _IdOk.
                if (_IdAlreadyCheckCommand == null)
                    _IdAlreadyCheckCommand = new RelayCommand(param => AlreadyIDChecker("Btn"));
                return _IdAlreadyCheckCommand;
            }
        }

        public System.Windows.Input.ICommand IdLostFocusCommand
        {
            get
            {
                if (_IdLostFocusCommand == null)
                    _IdLostFocusCommand = new RelayCommand(param => AlreadyIDChecker());
                return _IdLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand IdFocusCommand
        {
            get
            {
                if (_IdFocusCommand == null)
                    _IdFocusCommand = new RelayCommand(param => UserInfoFocus("Id"));
                return _IdFocusCommand;
            }
        }

        public System.Windows.Input.ICommand PwdLostFocusCommand
        {
            get
            {
                if (_PwdLostFocusCommand == null)
                    _PwdLostFocusCommand = new RelayCommand(param => PwdChecker());
                return _PwdLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand PwdFocusCommand
        {
            get
            {
                if (_PwdFocusCommand == null)
                    _PwdFocusCommand = new RelayCommand(param => UserInfoFocus("Pwd"));
                return _PwdFocusCommand;
            }
        }

        public System.Windows.Input.ICommand PwdConfirmLostFocusCommand
        {
            get
            {
                if (_PwdConfirmLostFocusCommand == null)
                    _PwdConfirmLostFocusCommand = new RelayCommand(param => PwdChecker("confirm"));
                return _PwdConfirmLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand PwdConfirmFocusCommand
        {
            get
            {
                if (_PwdConfirmFocusCommand == null)
                    _PwdConfirmFocusCommand = new RelayCommand(param => UserInfoFocus("PwdConfirm"));
                return _PwdConfirmFocusCommand;
            }
        }

        public System.Windows.Input.ICommand NameLostFocusCommand
        {
            get
            {
                if (_NameLostFocusCommand == null)
                    _NameLostFocusCommand = new RelayCommand(param => NameChecker());
                return _NameLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand NameFocusCommand
        {
            get
            {
                if (_NameFocusCommand == null)
                    _NameFocusCommand = new RelayCommand(param => UserInfoFocus("Name"));
                return _NameFocusCommand;
            }
        }

        public System.Windows.Input.ICommand EmailLostFocusCommand
        {
            get
            {
                if (_EmailLostFocusCommand == null)
                    _EmailLostFocusCommand = new RelayCommand(param => EmailChecker());
                return _EmailLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand EmailFocusCommand
        {
            get
            {
                if (_EmailFocusCommand == null)
                    _EmailFocusCommand = new RelayCommand(param => UserInfoFocus("Email"));
                return _EmailFocusCommand;
            }
        }

        public System.Windows.Input.ICommand emailConfirmLostFocusCommand
        {
            get
            {
                // Runs CertNumChecker without "Btn", so leaving the code box never sets _EmailOk.
                if (_emailConfirmLostFocusCommand == null)
                    _emailConfirmLostFocusCommand = new RelayCommand(param => CertNumChecker());
                return _emailConfirmLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand EmailCertSendCommand
        {
            get
            {
                if (_EmailCertSendCommand == null)
                    _EmailCertSendCommand = new RelayCommand(param => SendCertNum());
                return _EmailCertSendCommand;
            }
        }

        public System.Windows.Input.ICommand EmailCertCheckCommand
        {
            get
            {
                // Passes "Btn", so this check compares the code and can set _EmailOk.
                if (_EmailCertCheckCommand == null)
                    _EmailCertCheckCommand = new RelayCommand(param => CertNumChecker("Btn"));
                return _EmailCertCheckCommand;
            }
        }

        public System.Windows.Input.ICommand CertNumFocusCommand
        {
            get
            {
                if (_CertNumFocusCommand == null)
                    _CertNumFocusCommand = new RelayCommand(param => UserInfoFocus("CertNum"));
                return _CertNumFocusCommand;
            }
        }

        public System.Windows.Input.ICommand PhoneNumLostFocusCommand
        {
            get
            {
                if (_PhoneNumLostFocusCommand == null)
                    _PhoneNumLostFocusCommand = new RelayCommand(param => PhoneNumChecker());
                return _PhoneNumLostFocusCommand;
            }
        }

        public System.Windows.Input.ICommand PhoneNumFocusCommand
        {
            get
            {
                if (_PhoneNumFocusCommand == null)
                    _PhoneNumFocusCommand = new RelayCommand(param => UserInfoFocus("PhoneNum"));
                return _PhoneNumFocusCommand;
            }
        }

        public System.Windows.Input.ICommand SignOkCommand
        {
            get
            {
                // Runs the full submit path in SignUp.
                if (_SignOkCommand == null)
                    _SignOkCommand = new RelayCommand(param => SignUp());
                return _SignOkCommand;
            }
        }
        #endregion
    }
}
