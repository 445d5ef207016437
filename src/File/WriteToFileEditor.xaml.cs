/*
 * Supplies the editor for a write-to-file activity, wiring the three activity events in its
 * constructor and exposing its binder through DataContext; validation requires a file name and
 * some data to write.
 */
using System.Windows;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.File;

namespace AutoMate.Plugins.File.UI.Activities.File {
    [ActivityPresentation(Presents = typeof (WriteToFileActivity), AutowireBinder = true)]
    public partial class WriteToFileEditor {

        public WriteToFileEditor() {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(WrtieToFileEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(WrtieToFileEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(WrtieToFileEditor_ActivityValidating);
        }

        public WriteToFileBinder Binder {
            get { return DataContext as WriteToFileBinder; }
            set { DataContext = value; }
        }

        void WrtieToFileEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            // Defaulting to false means any failed Validate call returns with the activity
            // rejected.
            args.IsValid = false;
            if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), R.ErrorReadFromFileMissingFile)) return;
            // An empty data box fails validation, so writing zero characters cannot be configured
            // through this editor.
            if (!Validate(txtDataToWrite, !string.IsNullOrEmpty(txtDataToWrite.Text), R.ErrorWriteToFileMissingDataToWrite)) return;
            args.IsValid = true;
        }

        void WrtieToFileEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
        }

        void WrtieToFileEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) {
            // Every activity change reopens the General expander.
            expGeneral.IsExpanded = true;
        }
    }
}
