/*
 * Attached properties that turn a Selector's SelectionChanged or a ComboBox's DropDownOpened event
 * into a call of the ICommand set on the property. The change callback hooks the event only when
 * the property first gets a value. The handler then reads the property's current value at every
 * event, so switching to another command needs no new handler. Run calls the command with a null
 * parameter, and only when CanExecute(null) allows it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Dorlevel.Common.Setup.UI.Pages
{
    /// <summary>Runs a view model's command on a control's SelectionChanged or DropDownOpened event (the pages' XAML binds them).</summary>
    public static class EventCommands
    {
        public static readonly DependencyProperty SelectionChangedProperty = DependencyProperty.RegisterAttached(
            "SelectionChanged", typeof(ICommand), typeof(EventCommands), new PropertyMetadata(null, OnSelectionChanged));

        public static readonly DependencyProperty DropDownOpenedProperty = DependencyProperty.RegisterAttached(
            "DropDownOpened", typeof(ICommand), typeof(EventCommands), new PropertyMetadata(null, OnDropDownOpened));

        public static ICommand GetSelectionChanged(DependencyObject d) { return (ICommand)d.GetValue(SelectionChangedProperty); }
        public static void SetSelectionChanged(DependencyObject d, ICommand value) { d.SetValue(SelectionChangedProperty, value); }
        public static ICommand GetDropDownOpened(DependencyObject d) { return (ICommand)d.GetValue(DropDownOpenedProperty); }
        public static void SetDropDownOpened(DependencyObject d, ICommand value) { d.SetValue(DropDownOpenedProperty, value); }

        private static void OnSelectionChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var selector = d as Selector;
            // Hooks only on the first set, when the old value is null. On a control that isn't a
            // Selector the value is stored but does nothing.
            if (selector != null && e.OldValue == null)
                selector.SelectionChanged += (s, a) => Run(GetSelectionChanged(selector));
        }

        private static void OnDropDownOpened(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var comboBox = d as ComboBox;
            if (comboBox != null && e.OldValue == null)
                comboBox.DropDownOpened += (s, a) => Run(GetDropDownOpened(comboBox));
        }

        private static void Run(ICommand command)
        {
            // A property cleared to null makes the event do nothing.
            if (command != null && command.CanExecute(null))
                command.Execute(null);
        }
    }
}
