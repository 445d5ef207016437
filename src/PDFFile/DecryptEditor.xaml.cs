/*
 * Backs the property pane for the PDF decrypt activity, which adds no fields of its own. The
 * binder becomes the DataContext on ActivityChanged. Validation, loading and saving are delegated
 * to sessionCtrl, with Binder.Save writing the activity parameters last.
 */
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.File.Activities.PDFAction.DecryptActivity), AutowireBinder = true)]
    public partial class DecryptEditor : ActivityPropertyPane
    {
        public DecryptEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(DecryptEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(DecryptEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(DecryptEditor_ActivityValidating);
        }

        public DecryptBinder Binder
        {
            get { return (DecryptBinder)DataContext; }
            set { DataContext = value; }
        }

        private void DecryptEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            // Any failure reported by the session control leaves IsValid false.
            if (!sessionCtrl.Validate(this)) return;
            args.IsValid = true;
        }

        private void DecryptEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control saves before the binder writes the parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void DecryptEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DecryptBinder;
            // Runs after Binder is assigned, so the DataContext already holds the new binder when
            // the session control loads.
            sessionCtrl.Load();
        }
    }
}
