/*
 * Property pane for the get-file-metadata activity. When the host shows an activity, the pane
 * stores that activity's binder as the data context and opens the general section. Validation
 * requires both the file name box and the dataset box to be filled. When the activity is changing,
 * the binder saves the pane's values into the activity parameters, so ActivityChanged must have
 * stored a binder first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for GetFileMetadataEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(GetFileMetaDataActivity))]
    public partial class GetFileMetadataEditor : ActivityPropertyPane
    {
        public GetFileMetadataEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(GetFileMetadataEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(GetFileMetadataEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(GetFileMetadataEditor_ActivityValidating);
        }

        /// <summary>
        /// Stored as DataContext so the XAML bindings see it; the getter uses as, so it returns
        /// null when the context holds another type.
        /// </summary>
        public GetFileMetadataBinder Binder
        {
            get
            {
                return this.DataContext as GetFileMetadataBinder;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void GetFileMetadataEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so that each early return below leaves the activity invalid. The file
            // check runs first, so a missing dataset is only reported once a file name is given.
            args.IsValid = false;
            if (!Validate(this.txtFileName, !String.IsNullOrEmpty(this.txtFileName.Text), R.ErrorReadFromFileMissingFile))
                return;
            if (!Validate(this.txtDataset, !String.IsNullOrEmpty(this.txtDataset.Text), R.ErrorGetFileMetaDataMissingDataset))
                return;
            args.IsValid = true;
        }

        void GetFileMetadataEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void GetFileMetadataEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as GetFileMetadataBinder;
            this.expGeneral.IsExpanded = true;
        }
    }
}
