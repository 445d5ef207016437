using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace AutoMate.Plugins.File.UI.Controls
{
    class Utilities
    {
        public static void AddKeyShortcuts(UserControl uc, ExecutedRoutedEventHandler sessionHandler, ExecutedRoutedEventHandler fileHandler)
        {
            // Each call creates new commands, so repeated calls add separate bindings.
            RoutedCommand sessionTabCommand = new RoutedCommand();
            sessionTabCommand.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Alt));
            uc.CommandBindings.Add(new CommandBinding(sessionTabCommand, sessionHandler));

            RoutedCommand fileTabCommand = new RoutedCommand();
            fileTabCommand.InputGestures.Add(new KeyGesture(Key.I, ModifierKeys.Alt));
            uc.CommandBindings.Add(new CommandBinding(fileTabCommand, fileHandler));
        }

        public static UserControl GetParentUserControl(UserControl control)
        {
            // The search starts at the logical parent, so the control itself is never returned; it
            // then climbs the visual tree and gives null when no UserControl is found.
            DependencyObject item = control.Parent;

            while (item != null && !(item is UserControl))
            {
                item = VisualTreeHelper.GetParent(item);
            }

            return item as UserControl;
        }
    }
}
