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
    /// Interaction logic for ChangeFolderEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ChangeFolderActivity), AutowireBinder = true)]
    public partial class ChangeFolderEditor : ActivityPropertyPane
    {
        public ChangeFolderEditor()
        {
            InitializeComponent();
            ActivityChanged += ChangeFolderEditor_ActivityChanged;
            ActivityChanging += ChangeFolderEditor_ActivityChanging;
            ActivityValidating += ChangeFolderEditor_ActivityValidating;
        }

        /// <summary>
        /// Gets/Sets the binder associated with the editor.
        /// </summary>
        public ChangeFolderBinder Binder
        {
            get { return DataContext as ChangeFolderBinder; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Occurs when the activity is being validated
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void ChangeFolderEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!Validate(txtFolder, (!String.IsNullOrEmpty(txtFolder.Text)), R.ErrorCreateFolderMissingFolder)) return;

            args.IsValid = true;
        }

        /// <summary>
        /// Occurs before changes occur
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void ChangeFolderEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
        }

        /// <summary>
        /// Occurs when this control is linked with it's activity
        /// </summary>
        /// <param name="sender">Source object of event</param>
        /// <param name="args">Event data associated with this event</param>
        private void ChangeFolderEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            expGeneral.IsExpanded = true;
        }
    }
}
