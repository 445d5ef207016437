/*
 * Backs the editor for the add-signature PDF activity and wires three base events in the
 * constructor. On load, the new binder becomes the DataContext, the password box is filled from
 * CertPassword and the session controls load. On change, the session controls and the binder save,
 * then the password box value is written back to CertPassword. Validation requires the signature
 * file, contact, location, reason, margins, size and page number, plus a signature image only when
 * IsSetImage is set.
 */
using System.Windows;
using System.Windows.Controls;

using TextBox = AutoMate.Plugins.UI.WPF.Controls.TextBox;
using PasswordBox = AutoMate.Plugins.UI.WPF.Controls.PasswordBox;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AddSignatureActivity), AutowireBinder = true)]
    public partial class AddSignatureEditor
    {
            
	    public AutoMate.Plugins.File.Binders.PDFFile.AddSignatureBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another non-null type throws
                // InvalidCastException.
                return (AddSignatureBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }
        
        public AddSignatureEditor()
        {
            InitializeComponent();
            ActivityChanged += AddSignatureEditor_ActivityChanged;
            ActivityChanging += AddSignatureEditor_ActivityChanging;
            ActivityValidating += AddSignatureEditor_ActivityValidating;
        }

        #region base class events 
        private void AddSignatureEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return fails the check; the first empty field in the
            // order below is the one reported.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            if (!Validate(signatureFile, !string.IsNullOrEmpty(signatureFile.Text),
                R.ErrorMissingPDFSignatureFile))
                return;

            if (!Validate(signatureContact, !string.IsNullOrEmpty(signatureContact.Text),
                    R.ErrorMissingPDFSignatureContact))
                    return;

            if (!Validate(signatureLocation, !string.IsNullOrEmpty(signatureLocation.Text),
                   R.ErrorMissingPDFSignatureLocation))
                return;

            if (!Validate(signatureReason, !string.IsNullOrEmpty(signatureReason.Text),
                   R.ErrorMissingPDFSignatureReason))
                return;

            // The image path matters only when the binder says an image is used; otherwise an
            // empty signatureImage passes.
            if (Binder.IsSetImage)
            {
                if (!Validate(signatureImage, !string.IsNullOrEmpty(signatureImage.Text),
                   R.ErrorMissingPDFSignImage))
                    return;
            }

            // The position and page fields are always required, checked as left margin, center
            // margin, width, height, then page.
            if (!Validate(LeftMargin, !string.IsNullOrEmpty(LeftMargin.Text),
                 R.ErrorMissingLeftMargin))
                return;

            if (!Validate(CenterMargin, !string.IsNullOrEmpty(CenterMargin.Text),
             R.ErrorMissingCenterMargin))
                return;

            if (!Validate(txtWidth, !string.IsNullOrEmpty(txtWidth.Text),
              R.ErrorMissingTxtWidthPostion))
                return;

            if (!Validate(txtHeight, !string.IsNullOrEmpty(txtHeight.Text),
              R.ErrorMissingTxtHeightPosition))
                return;

            if (!Validate(txtpage, !string.IsNullOrEmpty(txtpage.Text),
              R.ErrorMissingPageNo))
                return;

            args.IsValid = true;
        }

        private void AddSignatureEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
            // Assigned after Binder.Save, so CertPassword ends up holding the box's value whatever
            // Save left there.
            Binder.CertPassword = txtPassword.Password;
        }

        private void AddSignatureEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as AddSignatureBinder;
            // The password box is filled from the binder before the session controls load.
            txtPassword.Password = Binder.CertPassword;
            sessionCtrl.Load();
            expSignature.IsExpanded = true;
        }

		
        #endregion
    }
}
