/*
 * Property pane for the PDF get activity: it binds a GetBinder as its DataContext, checks the
 * entered values before they are accepted, and writes them back into the activity parameters. The
 * host raises ActivityChanged to load an activity, ActivityValidating to check it and
 * ActivityChanging to save it. All three handlers are attached in the constructor.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.File.Actions;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(GetActivity), AutowireBinder=true)]
    
    public partial class GetEditor : ActivityPropertyPane
    {
        public GetEditor()
        {
            InitializeComponent();
            // Handlers are attached after InitializeComponent so that the named controls they read
            // already exist.
            ActivityChanged += new ActivityChangedEventHandler(GetEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(GetEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(GetEditor_ActivityValidating);

        }

        public GetBinder Binder
        {
        get { 
        return (GetBinder)DataContext; 
            }
            set { 
            DataContext = value; 
            }
        }

        void GetEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid so that any early return rejects the input; only passing every
            // check reaches the final true.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            // A field name is required only when AcroForm fields are chosen, and a page number
            // only when PageType is Specific. The dataset name is always required.
            if (Binder.AcroFormFileds == AcroFormFileds.Yes)
            {
                if (!Validate(fieldName, !string.IsNullOrEmpty(fieldName.Text), R.ErrorMissingFieldName))
                    return;
            }
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMissingPDFDataset))
                return;
            if (Binder.PageType == AutoMate.Plugins.File.Actions.PageType.Specific)
            {
            if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                return;
            }

            args.IsValid = true;
        }

        void GetEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this); 
        }

        void GetEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder arrives from the host, and assigning it replaces the pane's DataContext
            // before the session control loads.
            Binder = args.Binder as GetBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }



    }



}
