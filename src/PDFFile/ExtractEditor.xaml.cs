/*
 * Code-behind for the pane that edits an ExtractActivity, sharing the same load, save and validate
 * cycle as the other PDF editors: ActivityChanged installs the binder as data context and loads
 * the session control, ActivityChanging saves the session control and then the binder into the
 * activity parameters, and ActivityValidating checks the fields the chosen extraction mode needs.
 * Which field is required depends on the binder's ExtractPDF and PageType values, so the validator
 * reads the binder rather than the controls to pick its checks.
 */
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(ExtractActivity), AutowireBinder = true)]
    public partial class ExtractEditor : ActivityPropertyPane
    {
        public ExtractBinder Binder
        {
            get { return (ExtractBinder)this.DataContext; }
            set { this.DataContext = value; }
        }

        public ExtractEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(ExtractEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(ExtractEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(ExtractEditor_ActivityValidating);
        }

        private void ExtractEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid; any failed check returns early and leaves it that way.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            // Each extraction mode requires only its own output field, so for example ExtractPages
            // demands pdfDestinationPDf while an empty cmbDestVar is then ignored.
            if (Binder.ExtractPDF == ExtractPDF.ExtractText)
                if (!Validate(cmbDestVar, !string.IsNullOrEmpty(cmbDestVar.Text), R.ErrorMissingcmbDestVar))
                    return;
            if (Binder.ExtractPDF == ExtractPDF.ExtractPages)
                if (!Validate(pdfDestinationPDf, !string.IsNullOrEmpty(pdfDestinationPDf.Text), R.ErrorMissingPDFDestination))
                    return;
            if (Binder.ExtractPDF == ExtractPDF.ExtractImages)
                if (!Validate(pdfSourceFolder, !string.IsNullOrEmpty(pdfSourceFolder.Text), R.ErrorMissingpdfSourceFolder))
                    return;
            if (Binder.ExtractPDF == ExtractPDF.ExtractTextToFile)
                if (!Validate(pdfDestination, !string.IsNullOrEmpty(pdfDestination.Text), R.ErrorMissingTextDestination))
                    return;
            // Checked independently of the mode above: a page number is required only when
            // specific pages are chosen, for every extraction mode.
            if (Binder.PageType == PageType.Specific)
                if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                    return;

            args.IsValid = true;
        }

        private void ExtractEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            // Runs after the session control has saved, so the parameters are written in the order
            // session first, binder second.
            Binder.Save(args.Parameters, this);
        }

        private void ExtractEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // An `as` cast, so a binder of another type leaves Binder null rather than throwing.
            this.Binder = args.Binder as ExtractBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }
    }
}
