/*
 * Edits the settings of a Base64 file encoding activity, with the binder held as the data context.
 * Validation requires a source path and then a destination path. The file mode choice switches the
 * source browser between folders and files. A destination picked in the browser is turned into a
 * wildcard path.
 */
using System.Windows;
using System.Windows.Controls;

using AutoMate.Plugins;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;

using Binder = AutoMate.Plugins.File.Binders.File.FileEncodingBase64Binder;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for FileEncodingBase64Editor.xaml
    /// </summary>
    [ActivityPresentationAttribute(Presents = typeof(Plugins.File.Activities.File.FileEncodingBase64Activity), AutowireBinder = true)]
    public partial class FileEncodingBase64Editor : ActivityPropertyPane
    {
        public FileEncodingBase64Editor()
        {
            InitializeComponent();

            this.ActivityChanged   += Editor_ActivityChanged;
            this.ActivityChanging  += Editor_ActivityChanging;
            this.ActivityValidating += Editor_ActivityValidating;
        }
        public Binder Binder
        {
            // Uses as, so the getter yields null when the data context is not this binder type.
            get { return this.DataContext as Binder; }
            set { this.DataContext = value; }
        }
        //
        // The validation call back.
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return leaves the activity rejected; only the first
            // missing path is reported.
            args.IsValid = false;

            // Validate source
            if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), AutoMate.Resources.Plugins.File.R.ErrorMissingSourcePath))
            {
                return;
            }

            // Validate destination
            if (!Validate(txtDestination, !string.IsNullOrEmpty(txtDestination.Text), AutoMate.Resources.Plugins.File.R.ErrorMissingDestination))
            {
                return;
            }

            args.IsValid = true;
        }
        private void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }
        //
        // The setup
        private void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Multiple mode works on a folder of files, so the source browser picks a folder; any
            // other mode picks a single file.
            if (Binder.FileMode == Plugins.File.Actions.FileModeOperation.Multiple)
            {
                txtSource.FileBrowser = FileBrowserMode.RelativeFolder;
            }
            else
            {
                txtSource.FileBrowser = FileBrowserMode.RelativeFile;
            }
        }
        private void txtDestination_FileChanged(object sender, RoutedPropertyChangedEventArgs<string> e)
        {
            // Appends a wildcard as the last path segment, so picking C:\Out gives C:\Out\* as the
            // destination.
            txtDestination.Text = System.IO.Path.Combine(txtDestination.Text, "*");
        }
    }
}
