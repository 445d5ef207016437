/*
 * Backs the property pane for the PDF encrypt activity. Besides the session control, it edits an
 * open password and an optional permission password. These are copied by hand between the password
 * boxes and the binder when an activity is loaded and before it is saved. Validation requires the
 * open password, and requires the permission password only when the binder's IsSetPermission is
 * on.
 */
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.File.Activities.PDFAction.EncryptActivity), AutowireBinder = true)]
    public partial class EncryptEditor : ActivityPropertyPane
    {
        public EncryptEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(EncryptEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(EncryptEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(EncryptEditor_ActivityValidating);
        }

        public EncryptBinder Binder
        {
            get { return (EncryptBinder)DataContext; }
            set { DataContext = value; }
        }

        private void EncryptEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;
            if (!Validate(txtOpenPassword, !string.IsNullOrEmpty(txtOpenPassword.Password), R.ErrorMissingOpenPassword)) return;
            // The permission password is required only when permissions are being set.
            if (Binder.IsSetPermission)
            {
                if (!Validate(txtPermissionPassword, !string.IsNullOrEmpty(txtPermissionPassword.Password), R.ErrorMissingPermissionPassword)) return;
            }
                args.IsValid = true;
        }

        private void EncryptEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // PasswordBox.Password is not a dependency property and cannot be data-bound, so both
            // passwords are copied into the binder here, before Binder.Save writes the parameters.
            Binder.PermissionPassword = txtPermissionPassword.Password;
            Binder.OpenPassword = txtOpenPassword.Password;
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void EncryptEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as EncryptBinder;
            // The reverse copy fills the password boxes from the binder just assigned.
            txtOpenPassword.Password = Binder.OpenPassword;
            txtPermissionPassword.Password = Binder.PermissionPassword;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
