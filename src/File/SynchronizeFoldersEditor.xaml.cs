/*
 * Supplies the editor for a folder-synchronization activity. Validation requires both folder paths
 * and the include masks. The attribute does not set AutowireBinder. Instead, ActivityChanged
 * stores the event's binder in DataContext, and ActivityChanging hands the event parameters and
 * this editor to that binder's Save.
 */
using System.Windows;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.File;

namespace AutoMate.Plugins.File.UI.Activities.File {
    [ActivityPresentation(Presents = typeof(SynchronizeFoldersActivity))]
    public partial class SynchronizeFoldersEditor {

        public SynchronizeFoldersEditor() {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(SynchronizeFolders_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(SynchronizeFolders_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(SynchronizeFolders_ActivityValidating);
        }

        public SynchronizeFoldersBinder Binder {
            get { return DataContext as SynchronizeFoldersBinder; }
            set { DataContext = value; }
        }

        void SynchronizeFolders_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            // Checks stop at the first empty field, leaving IsValid false.
            args.IsValid = false;
            if (!Validate(txtFolder1, !string.IsNullOrEmpty(txtFolder1.Text), R.ErrorFileCopMissingFolder1)) return;
            if (!Validate(txtFolder2, !string.IsNullOrEmpty(txtFolder2.Text), R.ErrorFileCopMissingFolder2)) return;
            if (!Validate(txtIncludeMasks, !string.IsNullOrEmpty(txtIncludeMasks.Text), R.ErrorFileCopMissingIncludeMasks)) return;
            args.IsValid = true;
        }

        void SynchronizeFolders_ActivityChanging(object sender, ActivityChangingEventArgs args) {
            // Relies on ActivityChanged having already stored a SynchronizeFoldersBinder;
            // otherwise the Binder getter returns null here.
            Binder.Save(args.Parameters, this);
        }

        void SynchronizeFolders_ActivityChanged(object sender, ActivityChangedEventArgs args) {
            // The as cast yields null when the event carries a different binder type.
            Binder = args.Binder as SynchronizeFoldersBinder;
            expGeneral.IsExpanded = true;
        }
    }
}
