/*
 * Code-behind for a WPF editor of a touch activity. When an activity is loaded, its binder becomes
 * the DataContext and the general expander opens. Before the activity changes, the binder saves
 * the form into the parameters. Validation needs a source path and at least one timestamp
 * checkbox. A radio-button handler switches the source picker between file and folder browsing.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    [ActivityPresentation(Presents = typeof(global::AutoMate.Plugins.File.Activities.File.TouchActivity))]
    public partial class TouchEditor
    {
        public TouchEditor()
        {
            this.InitializeComponent();

            this.ActivityChanged += this.TouchEditor_ActivityChanged;
            this.ActivityChanging += this.TouchEditor_ActivityChanging;
            this.ActivityValidating += this.TouchEditor_ActivityValidating;
        }

        public TouchBinder Binder
        {
            // Yields null when the DataContext is not a TouchBinder, so the handlers below rely on
            // ActivityChanged having assigned one first.
            get { return this.DataContext as TouchBinder; }
            set { this.DataContext = value; }
        }

        private void TouchEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that either early exit rejects the activity; only the final branch
            // accepts it.
            args.IsValid = false;

            if (!this.Validate(this.txtSource, !string.IsNullOrEmpty(this.txtSource.Text), R.ErrorFileCopMissingSource))
                return;

            if (this.chbCreationTime.IsChecked != true && this.chbLastAccessedTime.IsChecked != true && this.chbLastWriteTime.IsChecked != true)
            {
                // Shows the message but leaves IsValid false.
                MessageBox.Show(R.TouchFileMissingTimeDates, R.TouchFileMissingParameters);
            }
            else
                args.IsValid = true;
        }

        private void TouchEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        private void TouchEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as TouchBinder;
            this.expGeneral.IsExpanded = true;
        }

        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Any mode other than File selects folder browsing.
            if (this.Binder.FileMode == FileModeOperation.File)
                this.txtSource.FileBrowser = FileBrowserMode.File;
            else
                this.txtSource.FileBrowser = FileBrowserMode.Folder;
        }
    }
}
