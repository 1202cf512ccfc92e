/*
 * Stand-in for System.Windows.Interactivity (Blend), which no registry here serves: own code written
 * from the program's callers. Interaction.Triggers attaches EventTriggers to an element; an
 * EventTrigger runs its actions when the element raises the event named by EventName;
 * InvokeCommandAction executes its bound Command; TargetedTriggerAction<T> resolves TargetName to
 * Target. Triggers and actions are Freezables held in dependency properties, so a binding inside
 * them reaches the element's DataContext.
 */
using System.Collections.Specialized;
using System.Reflection;
using System.Windows.Input;
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    public static class Interaction
    {
        // Registered under another name than Triggers, so that XAML goes through GetTriggers,
        // which creates the collection on first use.
        public static readonly DependencyProperty TriggersProperty =
            DependencyProperty.RegisterAttached("ShadowTriggers", typeof(TriggerCollection), typeof(Interaction));

        public static TriggerCollection GetTriggers(DependencyObject obj)
        {
            TriggerCollection triggers = (TriggerCollection)obj.GetValue(TriggersProperty);
            if (triggers == null)
            {
                triggers = new TriggerCollection(obj);
                obj.SetValue(TriggersProperty, triggers);
            }
            return triggers;
        }
    }

    /// <summary>
    /// Attaches each trigger added to it to the element that holds it.
    /// </summary>
    public class TriggerCollection : FreezableCollection<EventTrigger>
    {
        internal TriggerCollection(DependencyObject associatedObject)
        {
            ((INotifyCollectionChanged)this).CollectionChanged += (sender, e) =>
            {
                if (e.NewItems == null) return;
                foreach (EventTrigger trigger in e.NewItems)
                    trigger.Attach(associatedObject);
            };
        }
    }

    [ContentProperty("Actions")]
    public class EventTrigger : Freezable
    {
        public static readonly DependencyProperty ActionsProperty =
            DependencyProperty.Register("Actions", typeof(FreezableCollection<TriggerAction>), typeof(EventTrigger));

        public EventTrigger()
        {
            SetValue(ActionsProperty, new FreezableCollection<TriggerAction>());
        }

        public string EventName { get; set; }

        public FreezableCollection<TriggerAction> Actions
        {
            get { return (FreezableCollection<TriggerAction>)GetValue(ActionsProperty); }
        }

        internal void Attach(DependencyObject associatedObject)
        {
            foreach (TriggerAction action in Actions)
                action.AssociatedObject = associatedObject;

            EventInfo eventInfo = associatedObject.GetType().GetEvent(EventName);
            MethodInfo handler = typeof(EventTrigger).GetMethod("OnEvent", BindingFlags.NonPublic | BindingFlags.Instance);
            eventInfo.AddEventHandler(associatedObject, Delegate.CreateDelegate(eventInfo.EventHandlerType, this, handler));
        }

        private void OnEvent(object sender, EventArgs e)
        {
            foreach (TriggerAction action in Actions)
                action.CallInvoke(e);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new EventTrigger();
        }
    }

    public abstract class TriggerAction : Freezable
    {
        internal DependencyObject AssociatedObject;

        protected abstract void Invoke(object parameter);

        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected override Freezable CreateInstanceCore()
        {
            return (Freezable)Activator.CreateInstance(GetType());
        }
    }

    /// <summary>
    /// Target is the element named by TargetName in the associated element's name scope, or the
    /// associated element itself when TargetName is empty.
    /// </summary>
    public abstract class TargetedTriggerAction<T> : TriggerAction where T : class
    {
        public string TargetName { get; set; }

        protected T Target
        {
            get
            {
                if (string.IsNullOrEmpty(TargetName)) return AssociatedObject as T;
                FrameworkElement element = AssociatedObject as FrameworkElement;
                return element == null ? null : element.FindName(TargetName) as T;
            }
        }
    }

    public class InvokeCommandAction : TriggerAction
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction));

        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        protected override void Invoke(object parameter)
        {
            ICommand command = Command;
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
