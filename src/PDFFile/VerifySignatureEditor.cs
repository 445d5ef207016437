/*
 * Property pane for VerifySignatureActivity. The changed handler adopts the incoming binder as
 * DataContext, loads the session control and expands the general section. The changing handler
 * saves the session control, then writes the binder into the event's parameters. The validating
 * handler checks the session, a signature name and a dataset name, in that order.
 */
using System.Windows.Controls;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for VerifySignatureEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(VerifySignatureActivity), AutowireBinder = true)]
    public partial class VerifySignatureEditor : ActivityPropertyPane
    {
        public VerifySignatureEditor()
        {
            InitializeComponent();
            ActivityChanged += VerifySignatureEditor_ActivityChanged;
            ActivityChanging += VerifySignatureEditor_ActivityChanging;
            ActivityValidating += VerifySignatureEditor_ActivityValidating;
        }

        #region VerifySignatureBinder Binder

        public VerifySignatureBinder Binder
        {
            get { return (VerifySignatureBinder)DataContext; }
            set { DataContext = value; }
        }

        #endregion

        private void VerifySignatureEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid; the checks run in order and the first failure returns, so later
            // checks are skipped and the activity stays rejected.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(signatureName, (!string.IsNullOrEmpty(signatureName.Text)), AutoMate.Resources.Plugins.File.R.ErrorMissingPDFSignatureName))
                return;

            if (!Validate(txtDataset, (!string.IsNullOrEmpty(txtDataset.Text)), AutoMate.Resources.Plugins.File.R.ErrorMissingPDFDataset))
                return;

            args.IsValid = true;
        }

        private void VerifySignatureEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void VerifySignatureEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Set before sessionCtrl.Load, so the DataContext already holds the new binder when
            // the session control loads.
            Binder = args.Binder as VerifySignatureBinder;

            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
