/*
 * Editor pane for deleting PDF annotations. It follows the same event pattern as the other
 * editors. ActivityChanged installs the binder and loads the session control. ActivityValidating
 * requires an annotation title only when specific annotations are removed, and a page number only
 * for a specific page. ActivityChanging saves the session control, then lets the binder write
 * parameters. Choosing All in the annotation type combo also checks the all-annotations radio
 * button.
 */
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    using AutoMate.Plugins.File.Activities.PDFAction;
    using AutoMate.Plugins.File.Binders.PDFFile;
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Resources.Plugins.File;
    using System.Linq;
    using System.Windows.Controls;
    using AutoMate.Plugins.File.Actions;

    [ActivityPresentationAttribute(Presents = typeof(DeletePDFAnnotationsActivity), AutowireBinder = true)]
    public partial class DeleteAnnotationsEditor : ActivityPropertyPane
    {
        public DeleteAnnotationsEditor()
        {
            InitializeComponent();
            ActivityChanged += DeleteAnnotationsEditor_ActivityChanged;
            ActivityChanging += DeleteAnnotationsEditor_ActivityChanging;
            ActivityValidating += DeleteAnnotationsEditor_ActivityValidating;
        }

        public DeleteAnnotationBinder Binder
        {
            get { return (DeleteAnnotationBinder)DataContext; }
            set { DataContext = value; }
        }

        private void DeleteAnnotationsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid starts false, so each early return marks the activity invalid.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            // A title is needed only when specific annotations are targeted. Removing all of them
            // skips this check.
            if (Binder.RemoveAnnotationType == RemoveAnnotations.Specific)
            {
                if (!Validate(txtAnnotTitle, !string.IsNullOrEmpty(txtAnnotTitle.Text), R.ErrorMissingFileAnnotation))
                    return;
            }

            // A page number is checked only when a specific page is chosen.
            if (Binder.PageType == PageType.Specific)
            {
                if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                    return;
            }

            args.IsValid = true;
        }

        private void DeleteAnnotationsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control is saved first, then the binder writes the activity parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void DeleteAnnotationsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteAnnotationBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }

        private void cmbAnnotType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The null check guards the cast when nothing is selected. Only All changes the radio
            // button, and other types leave it as it was.
            if (cmbAnnotType.SelectedValue != null && (AnnotationType)cmbAnnotType.SelectedValue == AnnotationType.All)
            {
                allAnnotRbtn.IsChecked = true;
            }
        }
    }
}
