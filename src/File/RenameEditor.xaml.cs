/*
 * Edits a rename activity through a property pane bound to a RenameBinder. The host raises
 * ActivityChanged to supply the binder, ActivityValidating to require a source and a destination,
 * and ActivityChanging to let the binder write the pane's values into the activity parameters. A
 * radio-button handler switches the source picker to folder browsing in Multiple mode and to file
 * browsing otherwise.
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
    [ActivityPresentation(Presents = typeof(RenameActivity))]
    public partial class RenameEditor : ActivityPropertyPane
    {
        public RenameEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += RenameEditor_ActivityChanged;
            this.ActivityChanging += RenameEditor_ActivityChanging;
            this.ActivityValidating += RenameEditor_ActivityValidating;
        }

        public RenameBinder Binder
        {
            get { return this.DataContext as RenameBinder; }
            set { this.DataContext = value; }
        }

        private void RenameEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            // Returns early with IsValid still false when the source is empty, so the destination
            // is not checked until a source is given.
            if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorFileCopMissingSource)) return;

            if (!Validate(txtDestination, !string.IsNullOrEmpty(txtDestination.Text), R.ErrorFileCopMissingDestination)) return;

            args.IsValid = true;
        }

        private void RenameEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void RenameEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast yields null when the supplied binder is not a RenameBinder.
            this.Binder = args.Binder as RenameBinder;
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
