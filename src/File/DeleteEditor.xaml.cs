/*
 * Edits a delete activity through a property pane bound to a DeleteBinder. ActivityChanged
 * installs the binder as the data context and opens the general section, ActivityValidating
 * requires a source, and ActivityChanging has the binder write the pane's values into the activity
 * parameters. Checking a radio button switches the source picker to folder browsing in Multiple
 * mode and to file browsing otherwise.
 */
using System.IO;

using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    [ActivityPresentation(Presents = typeof(DeleteActivity))]
    public partial class DeleteEditor : ActivityPropertyPane
    {
        public DeleteEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += DeleteEditor_ActivityChanged;
            this.ActivityChanging += DeleteEditor_ActivityChanging;
            this.ActivityValidating += DeleteEditor_ActivityValidating;
        }

        public DeleteBinder Binder
        {
            get { return this.DataContext as DeleteBinder; }
            set { this.DataContext = value; }
        }

        private void DeleteEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Stays false if Validate rejects the empty source and the handler returns early.
            args.IsValid = false;

            if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorFileCopMissingSource)) return;

            args.IsValid = true;
        }

        private void DeleteEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Uses the binder installed by ActivityChanged, passing this pane along with the
            // parameters to fill.
            Binder.Save(args.Parameters, this);
        }

        private void DeleteEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as DeleteBinder;
            this.expGeneral.IsExpanded = true;
        }

        private void RadioButton_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            if (this.Binder.FileMode == FileModeOperation.Multiple)
                txtSource.FileBrowser = FileBrowserMode.Folder;
            else
                txtSource.FileBrowser = FileBrowserMode.File;
        }
    }
}
