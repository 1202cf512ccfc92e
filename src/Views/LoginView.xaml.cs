/*
 * The login view, the program's home. It opens the sign-up pages and the proxy settings window.
 */
using System.Windows;
using System.Windows.Controls;
using N웹사이트트래픽증가프로그램.ViewModels;

namespace N웹사이트트래픽증가프로그램.Views
{
    public partial class LoginView : UserControl
    {
        public LoginView()
        {
            InitializeComponent();
        }

        private void SignUp_Click(object sender, RoutedEventArgs e)
        {
            MainWindowModel main = (MainWindowModel)DataContext;
            main.ChangeViewModel(new TermConditionsViewModel(main));
        }

        private void ProxySetting_Click(object sender, RoutedEventArgs e)
        {
            Win_ProxySetting window = new Win_ProxySetting();
            window.DataContext = new Win_ProxySettingViewModel((MainWindowModel)DataContext);
            window.Show();
        }
    }
}
