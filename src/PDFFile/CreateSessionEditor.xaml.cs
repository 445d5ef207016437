namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    using System.Windows;
    using AutoMate.Plugins.File.Activities.PDFAction;
    using AutoMate.Plugins.File.Binders.PDFFile;
    using AutoMate.Plugins.File.Actions;
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Plugins.UI.WPF.Controls;
    using Resources = Resources.Plugins.File.R;

    /// <summary>
    /// Interaction logic for editing the create session properties.
    /// </summary>
    [ActivityPresentation(Presents = typeof(CreateSessionActivity), AutowireBinder = true)]
    public partial class CreateSessionEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Initializes the editor and wires the activity events.
        /// </summary>
        public CreateSessionEditor()
        {
            this.InitializeComponent();

            this.ActivityChanged += this.CreateSessionEditor_ActivityChanged;
            this.ActivityChanging += this.CreateSessionEditor_ActivityChanging;
            this.ActivityValidating += this.CreateSessionEditor_ActivityValidating;
        }

        /// <summary>
        /// Gets or sets the binder.
        /// </summary>
        public CreateSessionBinder Binder
        {
            get
            {
                return (CreateSessionBinder)DataContext;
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
        private void CreateSessionEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!Validate(txtSessionName, !string.IsNullOrEmpty(txtSessionName.Text), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingSessionName))
             return;
            if (Binder.PDFSessionType == PDFSessionType.Existing)
            {
                if (!Validate(existingPDF, !string.IsNullOrEmpty(existingPDF.Text), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingExistingPDF))
                return;
            }
            if (Binder.PDFSessionType == PDFSessionType.New)
            {
                if (!Validate(newPDF, !string.IsNullOrEmpty(newPDF.Text), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingExistingPDF))
                return;
            }
            args.IsValid = true;
        }
            

        /// <summary>
        /// Updates the args parameters with the edited entries.
        /// </summary> 
        /// <param name="sender">Sender event.</param>
        /// <param name="args">Arguments event</param>
        private void CreateSessionEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Password = txtPassword.Password;
            Binder.Save(args.Parameters, this);
        }

        /// <summary>
        /// Updates the entries with the designer parameters.
        /// </summary>
        /// <param name="sender">Sender event.</param>
        /// <param name="args">Arguments event</param>
        private void CreateSessionEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateSessionBinder;

            txtPassword.Password = Binder.Password;

            expGeneral.IsExpanded = true;
        }
    }
}
