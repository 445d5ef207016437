/*
 * Edits a move activity through a property pane bound to a MoveBinder. ActivityChanged installs
 * the binder and opens the general section, ActivityValidating requires both a source and a
 * destination, and ActivityChanging has the binder save the pane's values into the activity
 * parameters. Radio buttons toggle the source picker between folder and file browsing, and a
 * browsed destination is turned into a wildcard path.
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
    [ActivityPresentation(Presents = typeof(MoveActivity))]
    public partial class MoveEditor : ActivityPropertyPane
    {
        public MoveEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += MoveEditor_ActivityChanged;
            this.ActivityChanging += MoveEditor_ActivityChanging;
            this.ActivityValidating += MoveEditor_ActivityValidating;
        }

        public MoveBinder Binder
        {
            get { return this.DataContext as MoveBinder; }
            set { this.DataContext = value; }
        }

        private void MoveEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set false up front so any failed check returns with the activity invalid; source is
            // checked before destination, so only the first missing field is passed to Validate.
            args.IsValid = false;

            if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorFileCopMissingSource)) return;

            if (!Validate(txtDestination, !string.IsNullOrEmpty(txtDestination.Text), R.ErrorFileCopMissingDestination)) return;

            args.IsValid = true;
        }

        private void MoveEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void MoveEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as MoveBinder;
            this.expGeneral.IsExpanded = true;
        }

        private void txtDestination_FileChanged(object sender, System.Windows.RoutedPropertyChangedEventArgs<string> e)
        {
            // Path.Combine adds a separator only when needed, so both D:\Archive and D:\Archive\
            // become D:\Archive\*.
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
