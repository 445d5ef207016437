/*
 * Provides the property pane for the add-PDF-attachments activity by wiring three pane events to
 * the activity's binder and the session control. A change of activity takes the binder from the
 * event and loads the session control. Leaving the activity saves the session control, then lets
 * the binder write into the parameters. Validation needs both the session and a file name to pass.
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
    /// Interaction logic for AddAttachmentsEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(AddPDFAttachmentsActivity), AutowireBinder = true)]
    public partial class AddAttachmentsEditor : ActivityPropertyPane
    {
        public AddAttachmentsEditor()
        {
            InitializeComponent();

            ActivityChanged += AddAttachmentsEditor_ActivityChanged;
            ActivityChanging += AddAttachmentsEditor_ActivityChanging;
            ActivityValidating += AddAttachmentsEditor_ActivityValidating;
        }

        /// <summary>
        /// The binder is kept in DataContext, so XAML bindings follow whichever binder was last
        /// assigned; the getter's cast throws if DataContext holds another type.
        /// </summary>
        public AddAttachmentBinder Binder
        {
            get => (AddAttachmentBinder)DataContext;
            set => DataContext = value;
        }

        void AddAttachmentsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return below leaves the activity rejected; only passing
            // both checks reaches the true assignment.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), AM.File.R.ErrorMissingFileAttachment))
                return;

            args.IsValid = true;
        }

        void AddAttachmentsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void AddAttachmentsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast stores null when the incoming binder is of another type, and Binder then
            // returns null.
            Binder = args.Binder as AddAttachmentBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
