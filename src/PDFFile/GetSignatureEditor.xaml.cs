/*
 * Backs the property pane for the PDF get-signature activity, following the same load, validate
 * and save sequence with the session control as the other PDF panes, and additionally requiring
 * the dataset text.
 */
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.File.Activities.PDFAction.GetSignatureActivity), AutowireBinder = true)]
    public partial class GetSignatureEditor : ActivityPropertyPane
    {
        public GetSignatureEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(GetSignatureEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(GetSignatureEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(GetSignatureEditor_ActivityValidating);
        }

        public GetSignatureBinder Binder
        {
            get { return (GetSignatureBinder)DataContext; }
            set { DataContext = value; }
        }

        private void GetSignatureEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts false so either failed check below leaves the activity invalid.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;
            // Only emptiness is tested; any non-empty text passes.
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMissingPDFDataset)) return;

            args.IsValid = true;
        }

        private void GetSignatureEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // The session control saves first, then the binder writes the parameters.
            Binder.Save(args.Parameters, this);
        }

        private void GetSignatureEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast leaves Binder null if the activity supplies a different binder type.
            Binder = args.Binder as GetSignatureBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
