/*
 * Code-behind that lets the keyword list clear its selection on clicks. Clicking empty space, or
 * clicking the selected row again, sets SelectedItem to null. The
 * handlers are attached on Loaded and share _previouslySelectedItem, which SelectionChanged keeps
 * equal to the current selection.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace N웹사이트트래픽증가프로그램.Views
{
    /// <summary>
    /// KeywordTrafficView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class KeywordTrafficView : UserControl
    {
        /// <summary>
        /// Mirror of KeywordListView.SelectedItem, null whenever nothing is selected.
        /// </summary>
        private object _previouslySelectedItem = null;

        public KeywordTrafficView()
        {
            InitializeComponent();

            // Loaded 이벤트 핸들러 등록
            this.Loaded += KeywordTrafficView_Loaded;
        }

        private void KeywordTrafficView_Loaded(object sender, RoutedEventArgs e)
        {
            // KeywordListView 마우스 이벤트 핸들러 등록
            KeywordListView.PreviewMouseLeftButtonDown += KeywordListView_PreviewMouseLeftButtonDown;
            KeywordListView.MouseLeftButtonDown += KeywordListView_MouseLeftButtonDown;
            KeywordListView.SelectionChanged += KeywordListView_SelectionChanged;
        }

        // 마우스가 다운될 때 클릭된 아이템 확인
        private void KeywordListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 현재 클릭된 아이템 찾기
            var item = FindElementUnderMouse(e.OriginalSource as DependencyObject) as ListViewItem;

            if (item == null)
            {
                // 선택되지 않은 빈 행을 클릭한 경우 모든 선택 해제
                KeywordListView.SelectedItem = null;
                _previouslySelectedItem = null;
            }
            else
            {
                // 이미 선택된 아이템을 다시 클릭한 경우
                if (_previouslySelectedItem != null && item.IsSelected)
                {
                    KeywordListView.SelectedItem = null;
                    _previouslySelectedItem = null; // 선택 해제 후 초기화
                    // Marking the event handled keeps the ListView's own click handling from
                    // selecting the row again.
                    e.Handled = true; // 기본 이벤트 무시
                }
            }
        }

        private void KeywordListView_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // 클릭한 위치에서 항목이 없으면 선택 해제
            var point = e.GetPosition(KeywordListView);
            // HitTest returns null when no element of the list lies under the point, and only then
            // is the selection cleared.
            var result = VisualTreeHelper.HitTest(KeywordListView, point);
            if (result == null)
            {
                KeywordListView.SelectedItem = null;
                _previouslySelectedItem = null;
            }
        }

        private void KeywordListView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (KeywordListView.SelectedItem != null)
            {
                _previouslySelectedItem = KeywordListView.SelectedItem;
            }
            else
            {
                _previouslySelectedItem = null; // 선택이 해제된 경우
            }
        }

        // 마우스 아래 요소 찾기
        private DependencyObject FindElementUnderMouse(DependencyObject element)
        {
            // Walks visual parents from the clicked element up to the first ListViewItem, and
            // returns null after reaching the root without finding one.
            while (element != null)
            {
                if (element is ListViewItem)
                {
                    return element; // ListViewItem이면 반환
                }

                element = VisualTreeHelper.GetParent(element);
            }

            return null;
        }
    }
}
