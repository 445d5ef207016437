/*
 * Property pane for FlattenActivity whose constructor wires three pane events. On activity change
 * it takes the incoming binder as its DataContext, loads the session control and expands the
 * general section. On changing it saves the session control and then writes the binder into the
 * event's parameters. On validating it checks the session and, when fields are removed
 * selectively, a field name.
 */
using System.Windows.Controls;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for FlattenEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(FlattenActivity), AutowireBinder = true)]
    public partial class FlattenEditor : ActivityPropertyPane
    {
        public FlattenEditor()
        {
            InitializeComponent();
            ActivityChanged += FlattenEditor_ActivityChanged;
            ActivityChanging += FlattenEditor_ActivityChanging;
            ActivityValidating += FlattenEditor_ActivityValidating;
        }

        #region FlattenBinder Binder

        public FlattenBinder Binder
        {
            get { return (FlattenBinder)DataContext; }
            set { DataContext = value; }
        }

        #endregion

        private void FlattenEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid, so any early return below leaves the activity rejected; only
            // reaching the end marks it valid.
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            // A field name is required only in RemoveSpecificField mode; every other mode passes
            // with the box empty.
            if (Binder.AcroFormFileds == AcroFormFileds.RemoveSpecificField)
            {
                if (!Validate(fieldName, (!string.IsNullOrEmpty(fieldName.Text)), AutoMate.Resources.Plugins.File.R.ErrorMissingFieldName))
                    return;
            }

            args.IsValid = true;
        }

        private void FlattenEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void FlattenEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as FlattenBinder;

            sessionCtrl.Load();

            expGeneral.IsExpanded = true;
        }
    }
}
