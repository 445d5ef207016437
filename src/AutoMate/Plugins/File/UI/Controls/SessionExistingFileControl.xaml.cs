/*
 * Code-behind for a WPF pane that uses a tab control to choose between an existing file and a
 * session as the source. Validate, Load and Save act on the connection type reported by the binder
 * held in DataContext. Load and Save move the password between the binder and the password box. On
 * load the pane adds Alt-key tab shortcuts to the enclosing user control, and on unload it removes
 * them.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Controls
{
    /// <summary>
    /// Interaction logic for SessionExistingFileControl.xaml
    /// </summary>
    public partial class SessionExistingFileControl : UserControl
    {
        public SessionExistingFileControl()
        {
            this.InitializeComponent();
            this.Loaded += SessionExistingFileControl_Loaded;
            this.Unloaded += SessionExistingFileControl_Unloaded;
        }

        private UserControl shortcutOwner;
        private readonly List<CommandBinding> shortcuts = new List<CommandBinding>();

        public SessionExistingFileBinder Binder
        {
            // A plain cast: a DataContext of another type throws InvalidCastException, and a null
            // DataContext gives null, so every member that reads Binder then fails.
            get { return (SessionExistingFileBinder)this.DataContext; }
            set
            {
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Stops at the first failed check and returns false, passing the offending control and its
        /// message to parent.Validate; later fields are not checked.
        /// </summary>
        public bool Validate(ActivityPropertyPane parent)
        {

            if (Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {
                if (!parent.Validate(this.existingPDF, !string.IsNullOrEmpty(this.existingPDF.Text), R.ErrorPDFMissingExistingPDF)) return false;
                // A save path is required only when the end-of-session choice is SaveAs.
                if (Binder.PDFEndSessionSaveMini == Plugins.File.Actions.PDFEndSessionSaveMini.SaveAs)
                {
                    if (!parent.Validate(this.savePDF, !string.IsNullOrEmpty(this.savePDF.Text), R.ErrorPDFMissingExistingPDF)) return false;
                }
            }
            else
            {
                // Any connection type other than File is treated as a session and needs a session
                // name.
                if (!parent.Validate(this.cmbSession, !string.IsNullOrEmpty(this.cmbSession.Text), R.ErrorPDFMissingSessionName)) return false;
            }
            return true;
        }

        public void Load()
        {
            if (this.Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {
                // The password box is not filled in Session mode.
                this.txtPassword.Password = this.Binder.Password;
            }
        }

        public void Save()
        {

            if (this.Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {
                // Binder.Password keeps its old value in Session mode.
                this.Binder.Password = this.txtPassword.Password;
            }
        }

        public void SessionExistingFileControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Shortcuts bind to the enclosing user control so they work anywhere in that pane;
            // with none found they bind to this control.
            // Each load first removes the shortcuts of the one before, so they never pile up.
            SessionExistingFileControl_Unloaded(sender, e);
            var parent = Utilities.GetParentUserControl(this) ?? this;
            // The count before the call lets the code record only the bindings that
            // AddKeyShortcuts appends: with 3 existing and 2 added, indices 3 and 4 go into
            // shortcuts.
            int added = parent.CommandBindings.Count;

            Utilities.AddKeyShortcuts(parent, this.GoSessionTab, this.GoFileTab);
            for (; added < parent.CommandBindings.Count; added++)
                shortcuts.Add(parent.CommandBindings[added]);
            // Kept so that Unloaded removes the bindings from the same control they were added to.
            shortcutOwner = parent;
            Keyboard.Focus((IInputElement)sessionTab.SelectedItem);
        }

        private void SessionExistingFileControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // On the first load the list is empty, so shortcutOwner, still null, is never read.
            foreach (CommandBinding shortcut in shortcuts)
                shortcutOwner.CommandBindings.Remove(shortcut);
            shortcuts.Clear();
        }

        private void GoFileTab(object sender, ExecutedRoutedEventArgs e)
        {
            // The enum value is used as the tab index, so the tab order must follow the enum's
            // numeric values.
            this.sessionTab.SelectedIndex = (int)Plugins.File.Actions.ResourceTypeConnection.File;
            // Focus moves to the newly selected tab so that the keyboard follows the switch.
            Keyboard.Focus((IInputElement)sessionTab.SelectedItem);
        }

        private void GoSessionTab(object sender, ExecutedRoutedEventArgs e)
        {
            this.sessionTab.SelectedIndex = (int)Plugins.File.Actions.ResourceTypeConnection.Session;
            Keyboard.Focus((IInputElement)sessionTab.SelectedItem);
        }
    }
}
