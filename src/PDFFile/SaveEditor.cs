/*
 * Property pane for SaveActivity. The changed handler adopts the incoming binder as DataContext
 * and expands the general section, and the changing handler writes the binder into the event's
 * parameters. The validating handler requires a session name and, for the SaveAs choice, an output
 * file. Unlike the other PDF panes here, it checks the session through its combo box text rather
 * than a session control.
 */
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.File.Activities.PDFAction;
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for SaveEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SaveActivity), AutowireBinder = true)]
    public partial class SaveEditor : ActivityPropertyPane
    {
        public SaveEditor()
        {
            InitializeComponent();
            ActivityChanged += SaveEditor_ActivityChanged;
            ActivityChanging += SaveEditor_ActivityChanging;
            ActivityValidating += SaveEditor_ActivityValidating;
        }

        #region SaveBinder Binder

        public SaveBinder Binder
        {
            get { return (SaveBinder)DataContext; }
            set { DataContext = value; }
        }

        #endregion

        private void SaveEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid; each failed check returns early and leaves it that way.
            args.IsValid = false;

            if (!Validate(cmbSession, (!string.IsNullOrEmpty(cmbSession.Text)), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingSessionName))
                return;

            // Only SaveAs needs a target path, so a plain save passes with savePDF empty.
            if (Binder.PDFEndSessionSaveMini == PDFEndSessionSaveMini.SaveAs)
            {
                if (!Validate(savePDF, (!string.IsNullOrEmpty(savePDF.Text)), AutoMate.Resources.Plugins.File.R.ErrorPDFMissingFile))
                    return;
            }

            args.IsValid = true;
        }

        private void SaveEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void SaveEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as SaveBinder;

            expGeneral.IsExpanded = true;
        }
    }
}
