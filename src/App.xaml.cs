using System.Windows;

namespace N웹사이트트래픽증가프로그램
{
    public partial class App : Application
    {
    }
}
