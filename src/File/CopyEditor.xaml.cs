/*
 * Edits a copy activity through a property pane whose data context is a CopyBinder. The host
 * raises ActivityChanged to hand over the binder, ActivityValidating to require a source and a
 * destination, and ActivityChanging to have the binder save the pane's values into the activity
 * parameters. Radio buttons switch the source picker between file and folder browsing, and a
 * browsed destination gets a trailing wildcard segment.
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
    [ActivityPresentation(Presents = typeof(CopyActivity))]
    public partial class CopyEditor : ActivityPropertyPane
    {
        public CopyEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += CopyEditor_ActivityChanged;
            this.ActivityChanging += CopyEditor_ActivityChanging;
            this.ActivityValidating += CopyEditor_ActivityValidating;
        }

        public CopyBinder Binder
        {
            // Returns null when the data context is not a CopyBinder, such as before
            // ActivityChanged has run.
            get { return this.DataContext as CopyBinder; }
            set { this.DataContext = value; }
        }

        private void CopyEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so every early return below reports failure; only passing both checks
            // sets it true.
            args.IsValid = false;

            if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorFileCopMissingSource)) return;

            if (!Validate(txtDestination, !string.IsNullOrEmpty(txtDestination.Text), R.ErrorFileCopMissingDestination)) return;

            args.IsValid = true;
        }

        private void CopyEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void CopyEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as CopyBinder;
            this.expGeneral.IsExpanded = true;
        }

        private void txtDestination_FileChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<string> e)
        {
            // Path.Combine adds a separator only when needed, so C:\Out becomes C:\Out\*.
            txtDestination.Text = Path.Combine(txtDestination.Text, "*");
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
