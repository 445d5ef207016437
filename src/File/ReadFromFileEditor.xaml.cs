/*
 * Supplies the editor for a read-from-file activity, registering handlers for the changed,
 * changing and validating events and keeping its binder as the DataContext. Validation requires a
 * file name and a target variable, plus a start position when a partial read is selected.
 */
using System.Windows;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.File;

namespace AutoMate.Plugins.File.UI.Activities.File {
    [ActivityPresentation(Presents = typeof (ReadFromFileActivity), AutowireBinder = true)]
    public partial class ReadFromFileEditor {

        public ReadFromFileEditor() {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(ReadFromFile_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(ReadFromFile_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(ReadFromFile_ActivityValidating);
        }

        public ReadFromFileBinder Binder {
            get { return DataContext as ReadFromFileBinder; }
            set { DataContext = value; }
        }

        void ReadFromFile_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            // Checks run in order, and the first failing one returns with IsValid still false.
            args.IsValid = false;
            if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), R.ErrorReadFromFileMissingFile)) return;
            if (!Validate(cmbDataVariable, !string.IsNullOrEmpty(cmbDataVariable.Text), R.ErrorReadFromFileMissingVariableToHoldDataReadFromFile)) return;
            // IsChecked is a nullable bool, so comparing with true treats an undetermined checkbox
            // like an unchecked one and skips the start-position check.
            if (chbReadPartialFile.IsChecked == true) {
                if (!Validate(txtReadFromPosition, !string.IsNullOrEmpty(txtReadFromPosition.Text), R.ErrorReadFromFileMissingStartPosition)) return;
            }
            args.IsValid = true;
        }

        void ReadFromFile_ActivityChanging(object sender, ActivityChangingEventArgs args) {
        }

        void ReadFromFile_ActivityChanged(object sender, ActivityChangedEventArgs args) {
            expGeneral.IsExpanded = true;
        }
    }
}
