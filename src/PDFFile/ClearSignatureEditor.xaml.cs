/*
 * Backs the editor for the clear-signature PDF activity. The constructor wires three base events.
 * An incoming binder becomes the DataContext and the session controls load; an outgoing change
 * saves the session controls, then the binder. Validation needs a signature name only when
 * RemoveSignature is RemoveSignatureByName, so every other mode passes once the session controls
 * validate.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Resources.Plugins.File;

using TextBox = AutoMate.Plugins.UI.WPF.Controls.TextBox;
using AutoMate.Plugins.File.Actions;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(ClearSignatureActivity), AutowireBinder = true)]
    public partial class ClearSignatureEditor
    {

        public AutoMate.Plugins.File.Binders.PDFFile.ClearSignatureBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another non-null type throws
                // InvalidCastException.
                return (ClearSignatureBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        public ClearSignatureEditor()
        {
            InitializeComponent();
            ActivityChanged += ClearSignatureEditor_ActivityChanged;
            ActivityChanging += ClearSignatureEditor_ActivityChanging;
            ActivityValidating += ClearSignatureEditor_ActivityValidating;
        }

        #region base class events 
        private void ClearSignatureEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that a failed session check or a missing name returns a failure.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            // Example: removing by name with an empty signatureName fails with
            // ErrorMissingPDFSignatureName; removing in any other mode skips this check.
            if(Binder.RemoveSignature == RemoveSignature.RemoveSignatureByName) 
            {
                if (!Validate(signatureName, !string.IsNullOrEmpty(signatureName.Text),
                    R.ErrorMissingPDFSignatureName))
                    return;
            }
            
            args.IsValid = true;
        }

        private void ClearSignatureEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session values are saved before the binder writes its values into args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void ClearSignatureEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder is set as DataContext before the session controls load.
            Binder = args.Binder as ClearSignatureBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }


		
        #endregion
    }
}
