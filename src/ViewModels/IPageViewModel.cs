/*
 * A page that MainWindowModel can show as its current page.
 */
namespace N웹사이트트래픽증가프로그램.ViewModels
{
    public interface IPageViewModel
    {
        string Name { get; }
    }
}
