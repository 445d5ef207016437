using System;
using System.Windows;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for CalculateFileChecksumEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(CalculateFileChecksumActivity), AutowireBinder = true)]
    public partial class CalculateFileChecksumEditor : ActivityPropertyPane
    {
        public CalculateFileChecksumEditor()
        {
            InitializeComponent();
            ActivityChanged += CalculateFileChecksum_ActivityChanged;
            ActivityChanging += CalculateFileChecksum_ActivityChanging;
            ActivityValidating += CalculateFileChecksum_ActivityValidating;
        }

        /// <summary>
        /// Gets/Sets the binder associated with the editor.
        /// </summary>
        public CalculateFileChecksumBinder Binder
        {
            get { return DataContext as CalculateFileChecksumBinder; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Occurs when the activity is being validated
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void CalculateFileChecksum_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!Validate(txtFileName, (!String.IsNullOrEmpty(txtFileName.Text)), R.ErrorReadFromFileMissingFile)) return;
            if (!Validate(cmbFileChecksumVariable, (!String.IsNullOrEmpty(cmbFileChecksumVariable.Text)), R.ErrorReadFromFileMissingVariableToHoldFileChecksum)) return;
            
            args.IsValid = true;
        }

        /// <summary>
        /// Occurs before changes occur
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void CalculateFileChecksum_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        /// <summary>
        /// Occurs when this control is linked with it's activity
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void CalculateFileChecksum_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
