/*
 * Editor for CSVToDatasetActivity whose binder lives in DataContext; the presentation attribute
 * asks for the binder to be wired automatically, so no handler here assigns it. Opening an
 * activity expands the general section, and validation requires a source file, a dataset name and
 * a delimiter.
 */
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{

    [ActivityPresentation(Presents = typeof(CSVToDatasetActivity), AutowireBinder = true)]
    public partial class CSVToDatasetEditor
    {
        public CSVToDatasetBinder Binder
        {
            // Uses as, so this returns null rather than throwing when DataContext holds some other
            // type.
            get { return DataContext as CSVToDatasetBinder; }
            set { DataContext = value; }
        }

        public CSVToDatasetEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(CSVToDatasetEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(CSVToDatasetEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(CSVToDatasetEditor_ActivityValidating);
        }

        /// <summary>
        /// Checks run in field order and stop at the first empty field, flagging only that control.
        /// </summary>
        void CSVToDatasetEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set false first so that an early return after any failed check leaves the activity
            // invalid.
            args.IsValid = false;
            if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorMissingFile)) return;
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMissingDataset)) return;
            if (!Validate(cmbDelimiter, !string.IsNullOrEmpty(cmbDelimiter.Text), R.ErrorMissingDelimiter)) return;
            args.IsValid = true;
        }

        void CSVToDatasetEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        void CSVToDatasetEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
