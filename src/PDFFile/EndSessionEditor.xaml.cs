namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    using System.Windows;
    using System.Windows.Controls;
    using AutoMate.Plugins.File.Activities.PDFAction;
    using AutoMate.Plugins.File.Binders.PDFFile;
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Plugins.UI.WPF.Controls;
    using Resources = Resources.Plugins.File.R;

    /// <summary>
    /// Interaction logic for editing the end session properties.
    /// </summary>
    [ActivityPresentation(Presents = typeof(EndSessionActivity), AutowireBinder = true)]
    public partial class EndSessionEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes the editor and wires the activity events.
        /// </summary>
        public EndSessionEditor()
        {
            this.InitializeComponent();

            this.ActivityChanged += this.EndSessionEditor_ActivityChanged;
            this.ActivityChanging += this.EndSessionEditor_ActivityChanging;
            this.ActivityValidating += this.EndSessionEditor_ActivityValidating;
        }

        /// <summary>
        /// Gets or sets the binder.
        /// </summary>
        public EndSessionBinder Binder
        {
            get
            {
                return (EndSessionBinder)DataContext;
            }

            set
            {
                DataContext = value;
            }
        }

        /// <summary>
        /// Validates the data entries.
        /// </summary>
        /// <param name="sender">Sender event.</param>
        /// <param name="args">Arguments event</param>
        private void EndSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingSessionName))
             return;
            if (Binder.PDFEndSessionSave == Plugins.File.Actions.PDFEndSessionSave.Save)
            {
                if (!Validate(savePDF, !string.IsNullOrEmpty(savePDF.Text), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingFile))
                return;
            }
            args.IsValid = true;
        }
            

        /// <summary>
        /// Updates the args parameters with the edited entries.
        /// </summary> 
        /// <param name="sender">Sender event.</param>
        /// <param name="args">Arguments event</param>
        private void EndSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Updates the entries with the designer parameters.
        /// </summary>
        /// <param name="sender">Sender event.</param>
        /// <param name="args">Arguments event</param>
        private void EndSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as EndSessionBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
