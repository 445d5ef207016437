/*
 * Property pane for the PDF insert activity, with the same load, validate and save cycle as the
 * other PDF editors. ActivityChanged binds an InsertBinder and fills the controls,
 * ActivityValidating checks required fields in order and stops at the first failure, and
 * ActivityChanging writes the values back into the activity parameters.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(InsertActivity), AutowireBinder=true)]
    
    public partial class InsertEditor : ActivityPropertyPane
    {
        public InsertEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(InsertEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(InsertEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(InsertEditor_ActivityValidating);

        }

        public InsertBinder Binder
        {
        get { 
        return (InsertBinder)DataContext; 
            }
            set { 
            DataContext = value; 
            }
        }

        void InsertEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            // The start page and the source are always required; the page number is required only
            // when PageType is Specific.
            if (!Validate(pageStartNo, !string.IsNullOrEmpty(pageStartNo.Text), R.ErrorMissingpageStartNo))
                return;
           
            if (!Validate(pdfSourcePort, !string.IsNullOrEmpty(pdfSourcePort.Text), R.ErrorMissingPDFSourcePort))
                return;
            
            if (Binder.PageType == AutoMate.Plugins.File.Actions.PageType.Specific)
            {
                if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                    return;
            }

            args.IsValid = true;
        }

        void InsertEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // A WPF PasswordBox's Password is not a dependency property and cannot be data-bound,
            // so it is copied to the binder by hand before the binder is saved.
            Binder.InsertPassword = txtPassword.Password;
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this); 
        }

        void InsertEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as InsertBinder;
            // The reverse copy fills the password box from the newly assigned binder, so the
            // binder must be set on the line above first.
            txtPassword.Password = Binder.InsertPassword;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }



    }



}
