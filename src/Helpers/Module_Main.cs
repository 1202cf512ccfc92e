/*
 * Message boxes shared by the pages. ShowMessageBoxYesNo leaves the answer in IsYesNo, which the
 * callers read right after the call.
 */
using System.Windows;

namespace N웹사이트트래픽증가프로그램.Helpers
{
    public static class Module_Main
    {
        public static bool IsYesNo = false;

        public static void ShowMessageBox(string title, string message)
        {
            MessageBox.Show(message, title ?? string.Empty);
        }

        public static void ShowMessageBoxYesNo(string title, string message)
        {
            IsYesNo = MessageBox.Show(message, title ?? string.Empty, MessageBoxButton.YesNo) == MessageBoxResult.Yes;
        }
    }
}
