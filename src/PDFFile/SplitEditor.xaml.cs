/*
 * Property pane for the PDF split activity. It follows the same bind, validate and save cycle as
 * the other PDF editors, but its page check is keyed on SplitType instead of PageType.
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
    [ActivityPresentation(Presents = typeof(SplitActivity), AutowireBinder=true)]
    
    public partial class SplitEditor : ActivityPropertyPane
    {
        public SplitEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(SplitEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(SplitEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(SplitEditor_ActivityValidating);

        }

        public SplitBinder Binder
        {
        get { 
        return (SplitBinder)DataContext; 
            }
            set { 
            DataContext = value; 
            }
        }

        void SplitEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Checks run in order, and the first failure returns with IsValid still false: the
            // session control first, then the destination, then the page number.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            if (!Validate(pdfDestination, !string.IsNullOrEmpty(pdfDestination.Text), R.ErrorMissingPDFDestination))
                return;
           
            
            // Only a split at a specific page needs a page number; other split types skip this
            // check.
            if (Binder.SplitType == SplitType.SpecificPage)
            {
                if (!Validate(txtpage, !string.IsNullOrEmpty(txtpage.Text), R.ErrorMissingPageNo))
                    return;
            }
            args.IsValid = true;
        }

        void SplitEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session control values are saved before the binder copies its state into
            // args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this); 
        }

        void SplitEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as SplitBinder;
            sessionCtrl.Load();
            // The General expander is opened each time an activity is loaded.
            expGeneral.IsExpanded = true;
        }

     

    }



}
