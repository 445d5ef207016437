using System;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for ConcatenateFileEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ConcatenateFileActivity))]
    public partial class ConcatenateFileEditor : ActivityPropertyPane
    {
        public ConcatenateFileEditor()
        {
            InitializeComponent();
            ActivityChanged += ConcatenateFileEditor_ActivityChanged;
            ActivityChanging += ConcatenateFileEditor_ActivityChanging;
            ActivityValidating += ConcatenateFileEditor_ActivityValidating;
        }

        /// <summary>
        /// Gets/Sets the binder associated with the editor.
        /// </summary>
        public ConcatenateFileBinder Binder
        {
            get { return DataContext as ConcatenateFileBinder; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Occurs when the activity is being validated
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void ConcatenateFileEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!Validate(txtFileA, (!String.IsNullOrEmpty(txtFileA.Text)), R.ErrorConcatenateFileMissingFileA)) return;
            if (!Validate(txtConcatentatedFileResult, (!String.IsNullOrEmpty(txtConcatentatedFileResult.Text)), R.ErrorConcatenateFileMissingConcatenatedFile)) return;

            args.IsValid = true;
        }

        /// <summary>
        /// Occurs before changes occur
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void ConcatenateFileEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Occurs when this control is linked with it's activity
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void ConcatenateFileEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ConcatenateFileBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
