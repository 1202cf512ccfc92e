/*
 * Trigger action for System.Windows.Interactivity that gives keyboard focus to its target control
 * when fired, and writes a debug line instead when no target is set.
 */
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace N웹사이트트래픽증가프로그램.Views
{
    public class SetFocusTrigger : TargetedTriggerAction<Control>
    {
        protected override void Invoke(object parameter)
        {
            if (Target == null)
            {
                System.Diagnostics.Debug.WriteLine("Target == null");
            }
            else
            {
                Target.Focus();
            }
        }
    }
}
