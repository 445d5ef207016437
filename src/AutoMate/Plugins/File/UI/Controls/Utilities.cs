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
            RoutedCommand newFolderCmd = new RoutedCommand();
            newFolderCmd.InputGestures.Add(new KeyGesture(Key.S, ModifierKeys.Alt));
            uc.CommandBindings.Add(new CommandBinding(newFolderCmd, sessionHandler));

            RoutedCommand newBrowseCmd = new RoutedCommand();
            newBrowseCmd.InputGestures.Add(new KeyGesture(Key.I, ModifierKeys.Alt));
            uc.CommandBindings.Add(new CommandBinding(newBrowseCmd, fileHandler));
        }

        /// <summary>
        /// Starts from the logical parent, then climbs the visual tree; returns null when no
        /// ancestor is a user control.
        /// </summary>
        public static UserControl GetParentUserControl(UserControl control)
        {
            DependencyObject item = control.Parent;

            while (item != null && !(item is UserControl))
            {
                item = VisualTreeHelper.GetParent(item);
            }

            return item as UserControl;
        }
    }
}
