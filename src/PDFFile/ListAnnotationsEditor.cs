/*
 * Editor pane for listing PDF annotations. The dataset name is always required, and a page number
 * is required only when a specific page is chosen. ActivityChanged installs the binder and loads
 * the session control. ActivityChanging saves the session control, then lets the binder write the
 * activity parameters.
 */
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    using AutoMate.Plugins.File.Activities.PDFAction;
    using AutoMate.Plugins.File.Binders.PDFFile;
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Resources.Plugins.File;
    using System.Windows.Controls;
    using AutoMate.Plugins.File.Actions;

    [ActivityPresentationAttribute(Presents = typeof(ListAnnotationsActivity), AutowireBinder = true)]
    public partial class ListAnnotationsEditor : ActivityPropertyPane
    {
        public ListAnnotationsEditor()
        {
            InitializeComponent();
            ActivityChanged += ListAnnotationsEditor_ActivityChanged;
            ActivityChanging += ListAnnotationsEditor_ActivityChanging;
            ActivityValidating += ListAnnotationsEditor_ActivityValidating;
        }

        public ListAnnotationsBinder Binder
        {
            get { return (ListAnnotationsBinder)DataContext; }
            set { DataContext = value; }
        }

        private void ListAnnotationsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid starts false, so any check that fails leaves the activity invalid.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            
            // The dataset name is checked for every page choice.
            if (!Validate(txtDataset, !string.IsNullOrEmpty(txtDataset.Text), R.ErrorMissingPDFDataset))
                return;

            // A page number is needed only for a specific page.
            if (Binder.PageType == PageType.Specific)
            {
                if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                    return;
            }

            args.IsValid = true;
        }

        private void ListAnnotationsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void ListAnnotationsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type becomes null through `as`.
            Binder = args.Binder as ListAnnotationsBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
