/*
 * Supplies the editor for a create-folder activity: the constructor subscribes to the three
 * activity events, the binder lives in DataContext, and validation accepts the activity only when
 * the folder box holds text.
 */
using System.Windows;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.File;

namespace AutoMate.Plugins.File.UI.Activities.File {
    [ActivityPresentation(Presents = typeof(CreateFolderActivity), AutowireBinder = true)]
    public partial class CreateFolderEditor {

        public CreateFolderEditor() {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(CreateFolderEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(CreateFolderEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(CreateFolderEditor_ActivityValidating);
        }

        public CreateFolderBinder Binder {
            // The as cast returns null when DataContext holds anything other than a
            // CreateFolderBinder.
            get { return DataContext as CreateFolderBinder; }
            set { DataContext = value; }
        }

        void CreateFolderEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            // IsValid starts false so an early return from a failed Validate check leaves the
            // activity rejected; only passing every check reaches the true assignment.
            args.IsValid = false;
            if (!Validate(txtFolder, !string.IsNullOrEmpty(txtFolder.Text), R.ErrorCreateFolderMissingFolder)) return;
            args.IsValid = true;
        }

        void CreateFolderEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
        }

        void CreateFolderEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) {
            // Every activity change reopens the General expander.
            expGeneral.IsExpanded = true;
        }
    }
}
