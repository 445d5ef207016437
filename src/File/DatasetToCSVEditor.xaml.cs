using System;
using System.IO;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for DatasetToCSVEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DatasetToCSVActivity), AutowireBinder = true)]
    public partial class DatasetToCSVEditor : ActivityPropertyPane
    {
        public DatasetToCSVEditor()
        {
            InitializeComponent();
            ActivityChanged += DatasetToCSVEditor_ActivityChanged;
            ActivityChanging += DatasetToCSVEditor_ActivityChanging;
            ActivityValidating += DatasetToCSVEditor_ActivityValidating;
        }

        /// <summary>
        /// Gets/Sets the binder associated with the editor.
        /// </summary>
        public DatasetToCSVBinder Binder
        {
            get { return DataContext as DatasetToCSVBinder; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Occurs when the activity is being validated
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void DatasetToCSVEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!Validate(txtDataset, (!String.IsNullOrEmpty(txtDataset.Text)), R.ErrorMissingDataset)) return;
            if (!Validate(txtSource, !String.IsNullOrEmpty(txtSource.Text), R.ErrorMissingDestination)) return;
            if (!Validate(cmbDelimiter, !String.IsNullOrEmpty(cmbDelimiter.Text), R.ErrorMissingDelimiter)) return;
            
            args.IsValid = true;
        }

        /// <summary>
        /// Occurs before changes occur
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void DatasetToCSVEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Occurs when this control is linked with it's activity
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void DatasetToCSVEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DatasetToCSVBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
