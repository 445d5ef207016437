/*
 * Backs the property pane for the PDF get-field-value activity. On ActivityChanged the binder
 * becomes the DataContext and the session control loads. On ActivityChanging the session control
 * saves, and then the binder saves the parameters.
 */
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.File.Activities.PDFAction.GetFieldValueActivity), AutowireBinder = true)]
    public partial class GetFieldValueEditor : ActivityPropertyPane
    {
        public GetFieldValueEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(GetFieldValueEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(GetFieldValueEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(GetFieldValueEditor_ActivityValidating);
        }

        public GetFieldValueBinder Binder
        {
            get { return (GetFieldValueBinder)DataContext; }
            set { DataContext = value; }
        }

        private void GetFieldValueEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Checks run in order: session, field name, then destination variable; the first
            // failure returns with IsValid still false.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this)) return;
            if (!Validate(fieldName, !string.IsNullOrEmpty(fieldName.Text), R.ErrorMissingFieldName)) return;
            // Reads the combo's Text, so a typed-in variable name counts as well as a picked one.
            if (!Validate(cmbDestVar, !string.IsNullOrEmpty(cmbDestVar.Text), R.ErrorMissingcmbDestVar)) return;
           
            args.IsValid = true;
        }

        private void GetFieldValueEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void GetFieldValueEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as GetFieldValueBinder;
            sessionCtrl.Load();
            // Opens the general section whenever an activity is loaded.
            expGeneral.IsExpanded = true;
        }
    }
}
