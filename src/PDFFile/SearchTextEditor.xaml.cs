/*
 * Property pane for the PDF search-text activity. ActivityChanged binds a SearchTextBinder as
 * DataContext, loads the session control and opens the General expander. ActivityValidating checks
 * the input, and ActivityChanging saves the session control and then the binder into the activity
 * parameters.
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
    [ActivityPresentation(Presents = typeof(SearchTextActivity), AutowireBinder=true)]
    
    public partial class SearchTextEditor : ActivityPropertyPane
    {
        public SearchTextEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(SearchTextEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(SearchTextEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(SearchTextEditor_ActivityValidating);

        }

        public SearchTextBinder Binder
        {
        get { 
        return (SearchTextBinder)DataContext; 
            }
            set { 
            DataContext = value; 
            }
        }

        void SearchTextEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set to false up front so that each early return leaves the activity rejected; the
            // session control is checked before the text fields.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            // The search text and the dataset name are always required; the page number is
            // required only when PageType is Specific.
            if (!Validate(searchText, !string.IsNullOrEmpty(searchText.Text), R.ErrorMissingSearchText))
                return;
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMissingPDFDataset))
                return;
            if (Binder.PageType == AutoMate.Plugins.File.Actions.PageType.Specific)
            {
            if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                return;
            }

            args.IsValid = true;
        }

        void SearchTextEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this); 
        }

        void SearchTextEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The binder arrives from the host, and assigning it replaces the pane's DataContext
            // before the session control loads.
            Binder = args.Binder as SearchTextBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }



    }



}
