// Stands in for the host program's WPF SDK: the input controls its panes use.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;
using Microsoft.Win32;

namespace AutoMate.Plugins.UI.WPF
{
    /// <summary>The arguments of a text box's button click; in this namespace, where the panes that handle it look.</summary>
    public class FileBrowserButtonClickedEventArgs : EventArgs
    {
        /// <summary>Set by a handler that has done the browsing itself.</summary>
        public bool Handled { get; set; }
    }
}

namespace AutoMate.Plugins.UI.WPF.Controls
{
    /// <summary>A control that can show a validation message.</summary>
    public interface IValidatingControl
    {
        /// <summary>Marks the control with the message and gives it the focus.</summary>
        void ShowError(string message);

        /// <summary>Clears the mark.</summary>
        void ClearError();
    }

    /// <summary>What the button of a text box browses for.</summary>
    public enum FileBrowserMode
    {
        None,
        File,
        Folder,
        FileBrowser,
        FolderAndFileBrowser,
        RelativeFile,
        RelativeFolder
    }

    internal static class ErrorMark
    {
        /// <summary>Marks the control, opens each Expander around it so that the mark can be seen, and focuses it.</summary>
        public static void Show(Control control, UIElement focusTarget, string message)
        {
            control.BorderBrush = Brushes.Red;
            control.ToolTip = message;
            for (DependencyObject parent = LogicalTreeHelper.GetParent(control); parent != null; parent = LogicalTreeHelper.GetParent(parent))
                if (parent is Expander expander)
                    expander.IsExpanded = true;
            control.UpdateLayout();
            focusTarget.Focus();
        }

        public static void Clear(Control control)
        {
            control.ClearValue(Control.BorderBrushProperty);
            control.ClearValue(FrameworkElement.ToolTipProperty);
        }
    }

    /// <summary>
    /// A text box with a small button: the button browses for a file or folder by FileBrowser, or,
    /// with no mode, raises ButtonClick. Text binds two-way on every change by default.
    /// </summary>
    public class TextBox : System.Windows.Controls.TextBox, IValidatingControl
    {
        static TextBox()
        {
            TextProperty.OverrideMetadata(typeof(TextBox), new FrameworkPropertyMetadata(string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, null, true, UpdateSourceTrigger.PropertyChanged));
        }

        public TextBox()
        {
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            var dock = new FrameworkElementFactory(typeof(DockPanel));
            var button = new FrameworkElementFactory(typeof(Button));
            button.SetValue(DockPanel.DockProperty, Dock.Right);
            button.SetValue(ContentControl.ContentProperty, "...");
            button.SetValue(FrameworkElement.WidthProperty, 22.0);
            dock.AppendChild(button);
            dock.AppendChild(new FrameworkElementFactory(typeof(ScrollViewer), "PART_ContentHost"));
            border.AppendChild(dock);
            Template = new ControlTemplate(typeof(TextBox)) { VisualTree = border };
            BorderThickness = new Thickness(1);
            BorderBrush = SystemColors.ControlDarkBrush;
            AddHandler(ButtonBase.ClickEvent, new RoutedEventHandler(OnButtonClick));
        }

        /// <summary>What the button browses for; None by default.</summary>
        public FileBrowserMode FileBrowser { get; set; }

        /// <summary>Raised first when the button is clicked; a handler that sets Handled stops the browse.</summary>
        public event EventHandler<FileBrowserButtonClickedEventArgs> FileBrowserButtonClicked;

        /// <summary>Raised after a browse has put a new path into Text.</summary>
        public event RoutedPropertyChangedEventHandler<string> FileChanged;

        /// <summary>Raised when the button is clicked and the box browses for nothing.</summary>
        public event RoutedEventHandler ButtonClick;

        private void OnButtonClick(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            var clicked = new FileBrowserButtonClickedEventArgs();
            FileBrowserButtonClicked?.Invoke(this, clicked);
            if (clicked.Handled)
                return;
            if (FileBrowser == FileBrowserMode.None)
            {
                ButtonClick?.Invoke(this, new RoutedEventArgs());
                return;
            }
            string oldPath = Text;
            string newPath = Browse();
            if (newPath == null)
                return;
            Text = newPath;
            FileChanged?.Invoke(this, new RoutedPropertyChangedEventArgs<string>(oldPath, newPath));
        }

        private string Browse()
        {
            if (FileBrowser == FileBrowserMode.Folder || FileBrowser == FileBrowserMode.RelativeFolder
                || FileBrowser == FileBrowserMode.FolderAndFileBrowser)
            {
                var folderDialog = new OpenFolderDialog();
                return folderDialog.ShowDialog(Window.GetWindow(this)) == true ? folderDialog.FolderName : null;
            }
            var fileDialog = new OpenFileDialog();
            return fileDialog.ShowDialog(Window.GetWindow(this)) == true ? fileDialog.FileName : null;
        }

        public void ShowError(string message)
        {
            ErrorMark.Show(this, this, message);
        }

        public void ClearError()
        {
            ErrorMark.Clear(this);
        }
    }

    /// <summary>An editable combo box whose Text binds two-way on every change by default.</summary>
    public class ComboBox : System.Windows.Controls.ComboBox, IValidatingControl
    {
        static ComboBox()
        {
            TextProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, null, null, true, UpdateSourceTrigger.PropertyChanged));
            IsEditableProperty.OverrideMetadata(typeof(ComboBox), new FrameworkPropertyMetadata(true));
        }

        public void ShowError(string message)
        {
            ErrorMark.Show(this, this, message);
        }

        public void ClearError()
        {
            ErrorMark.Clear(this);
        }
    }

    /// <summary>A password box (WPF's is sealed): a control around one, with its Password.</summary>
    public class PasswordBox : UserControl, IValidatingControl
    {
        private readonly System.Windows.Controls.PasswordBox box = new System.Windows.Controls.PasswordBox();

        public PasswordBox()
        {
            Content = box;
        }

        public string Password
        {
            get { return box.Password; }
            set { box.Password = value ?? string.Empty; }
        }

        public void ShowError(string message)
        {
            ErrorMark.Show(box, box, message);
        }

        public void ClearError()
        {
            ErrorMark.Clear(box);
        }
    }
}
