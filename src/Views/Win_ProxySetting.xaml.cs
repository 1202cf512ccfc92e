/*
 * Window code-behind that only loads the proxy settings XAML layout.
 */
using System.Windows;

namespace N웹사이트트래픽증가프로그램.Views
{
    public partial class Win_ProxySetting : Window
    {
        public Win_ProxySetting()
        {
            InitializeComponent();
        }
    }
}
