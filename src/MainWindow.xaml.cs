/*
 * Main window whose bindings read a new MainWindowModel, which picks the shown page.
 */
using System.Windows;
using N웹사이트트래픽증가프로그램.ViewModels;

namespace N웹사이트트래픽증가프로그램
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            DataContext = new MainWindowModel();
        }
    }
}
