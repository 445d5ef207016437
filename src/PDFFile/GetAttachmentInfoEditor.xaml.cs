/*
 * Provides the property pane for the get-attachment-information activity. A change of activity
 * takes the binder from the event, loads the session control and opens the general section.
 * Leaving the activity saves the session control, then lets the binder write into the parameters.
 * Validation passes only when the session is valid and a dataset name is entered.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AM = AutoMate.Resources.Plugins;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for GetAttachmentInfoEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(GetAttachmentInformationActivity), AutowireBinder = true)]
    public partial class GetAttachmentInfoEditor : ActivityPropertyPane
    {
        public GetAttachmentInfoEditor()
        {
            InitializeComponent();

            ActivityChanged += GetAttachmentInfoEditor_ActivityChanged;
            ActivityChanging += GetAttachmentInfoEditor_ActivityChanging;
            ActivityValidating += GetAttachmentInfoEditor_ActivityValidating;
        }

        /// <summary>
        /// Stored as DataContext so the XAML bindings read this binder; the getter throws if
        /// DataContext holds a different type.
        /// </summary>
        public GetAttachmentInfoBinder Binder
        {
            get => (GetAttachmentInfoBinder)DataContext;
            set => DataContext = value;
        }

        void GetAttachmentInfoEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaulting to invalid means a failed check needs only to return.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            // The dataset name must be non-empty; the session check above runs first, so its error
            // shows before this one.
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), AM.File.R.ErrorMissingPDFDataset))
                return;
            args.IsValid = true;
        }

        void GetAttachmentInfoEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void GetAttachmentInfoEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type becomes null through the as-cast.
            Binder = args.Binder as GetAttachmentInfoBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
