/*
 * Code-behind that only loads the XAML of the terms page.
 */
using System.Windows.Controls;

namespace N웹사이트트래픽증가프로그램.Views
{
    public partial class TermConditionsView : UserControl
    {
        public TermConditionsView()
        {
            InitializeComponent();
        }
    }
}
