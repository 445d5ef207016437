using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI.WPF;
using System.Windows.Controls;
using R = AutoMate.Resources.Plugins.File.R;

namespace AutoMate.Plugins.File.UI.Controls
{
    /// <summary>
    /// Interaction logic for SessionReadControl.xaml
    /// </summary>
    public partial class SessionReadControl
    {
        public SessionReadControl()
        {
            InitializeComponent();
        }

        public SessionReaderBinder Binder
        {
            get { return (SessionReaderBinder) DataContext; }
            set { DataContext = value; }
        }

        /// <summary>
        /// Checks only the fields the connection type uses: a PDF path for File, otherwise a
        /// session name. Stops at the first failing field.
        /// </summary>
        public bool Validate(ActivityPropertyPane parent)
        {
            if (Binder.ResourceTypeConnection == ResourceTypeConnection.File)
            {
                if (!parent.Validate(existingPDF, !string.IsNullOrEmpty(existingPDF.Text),
                    R.ErrorPDFMissingExistingPDF)) return false;
            }
            else
            {
                if (!parent.Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text),
                    R.ErrorPDFMissingSessionName)) return false;
            }
            return true;
        }

        public void Load()
        {
            if (Binder.ResourceTypeConnection == ResourceTypeConnection.File)
            {
                // A PasswordBox cannot bind its Password, so it is copied by hand in Load and
                // Save, and only for File connections.
                txtPassword.Password = Binder.Password;
            }
        }

        public void Save()
        {
            if (Binder.ResourceTypeConnection == ResourceTypeConnection.File)
            {
                Binder.Password = txtPassword.Password;
            }
        }
    }

    /// <summary>
    /// Interaction logic for SessionControl.xaml
    /// </summary>
    public partial class SessionControl
    {
        public SessionControl()
        {
            InitializeComponent();
        }

        public SessionBinder Binder
        {
            get { return (SessionBinder) DataContext; }
            set { DataContext = value; }
        }

        /// <summary>
        /// For File, Existing needs an existing path, New needs a new path, and SaveAs also needs a
        /// save path; each miss reports the same missing-PDF message. Any other connection type
        /// needs only a session name.
        /// </summary>
        public bool Validate(ActivityPropertyPane parent)
        {
            if (Binder.ResourceTypeConnection == ResourceTypeConnection.File)
            {
                if (Binder.PDFSessionType == PDFSessionType.Existing)
                {
                    if (!parent.Validate(existingPDF, !string.IsNullOrEmpty(existingPDF.Text),
                        R.ErrorPDFMissingExistingPDF)) return false;
                }

                if (Binder.PDFSessionType == PDFSessionType.New)
                {
                    if (!parent.Validate(newPDF, !string.IsNullOrEmpty(newPDF.Text),
                        R.ErrorPDFMissingExistingPDF)) return false;
                }

                // Checked independently of the session type, so an Existing or New session that saves
                // a copy needs two paths.
                if (Binder.PDFEndSessionSaveMini == PDFEndSessionSaveMini.SaveAs)
                {
                    if (!parent.Validate(savePDF, !string.IsNullOrEmpty(savePDF.Text),
                        R.ErrorPDFMissingExistingPDF)) return false;
                }
            }
            else
            {
                if (!parent.Validate(cmbSession, !string.IsNullOrEmpty(cmbSession.Text),
                    R.ErrorPDFMissingSessionName)) return false;
            }

            return true;
        }

        public void Load()
        {
            if (Binder.ResourceTypeConnection == ResourceTypeConnection.File)
            {
                txtPassword.Password = Binder.Password;
            }
        }

        /// <summary>
        /// Session connections leave the stored password unchanged.
        /// </summary>
        public void Save()
        {
            if (Binder.ResourceTypeConnection == ResourceTypeConnection.File)
            {
                Binder.Password = txtPassword.Password;
            }
        }
    }
}
