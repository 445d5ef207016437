/*
 * Edits a get-information activity whose required fields depend on the info type chosen in
 * cmbGetInfoType. Validation reads that selection to decide which controls must be filled:
 * file/folder info and free space need a source and, without a dataset name, a variable; other
 * types need either a volume and result variable or a volume dataset name, depending on
 * rdbOneVolume. Changing the type switches the source picker between file and folder browsing, and
 * the binder saves the pane's values when the activity changes.
 */
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    [ActivityPresentation(Presents = typeof(GetActivity))]
    public partial class GetEditor : ActivityPropertyPane
    {
        public GetEditor()
        {
            this.InitializeComponent();
            this.ActivityChanged += GetEditor_ActivityChanged;
            this.ActivityChanging += GetEditor_ActivityChanging;
            this.ActivityValidating += GetEditor_ActivityValidating;
        }

        public GetBinder Binder
        {
            get { return this.DataContext as GetBinder; }
            set { this.DataContext = value; }
        }

        private void GetEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;


            // The cast assumes the combo's item order matches the GetInfoType values.
            GetInfoType type = (GetInfoType)this.cmbGetInfoType.SelectedIndex;
            if (type == GetInfoType.GetFileFolderInfo || type == GetInfoType.GetFreeSpace)
            {
                if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorFileCopMissingSource)) return;

                // A dataset name makes the variable optional; the variable is checked only when no
                // dataset is given.
                if (string.IsNullOrEmpty(txtDataset.Text))
                    if (!Validate(cmbVariable, !string.IsNullOrEmpty(cmbVariable.Text), R.ErrorGetInfoMissingVariable)) return;
            }
            else
            {
                // IsChecked is a nullable bool, so comparing with true treats unchecked and
                // indeterminate alike.
                if (this.rdbOneVolume.IsChecked == true)
                {
                    if (!Validate(cmbVolume, !string.IsNullOrEmpty(cmbVolume.Text), R.ErrorGetVolumeInformationMissingVolume)) return;

                    if (!Validate(cmbVariableResult, !string.IsNullOrEmpty(cmbVariableResult.Text), R.ErrorGetVolumeInformationMissingVarName)) return;
                }
                else
                {
                    if (!Validate(txtDatasetVolume, !string.IsNullOrEmpty(txtDatasetVolume.Text), R.ErrorGetVolumeInformationMissingDatasetName)) return;
                }
            }
			
            args.IsValid = true;
        }

        private void GetEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void GetEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as GetBinder;
            this.expGeneral.IsExpanded = true;
        }


        private void cmbGetInfoType_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // SelectionChanged can fire while InitializeComponent is still creating controls,
            // before txtSource is assigned.
            if (this.txtSource != null)
            {
                GetInfoType type = (GetInfoType)this.cmbGetInfoType.SelectedIndex;

                if (type != GetInfoType.GetFileFolderInfo)
                    this.txtSource.FileBrowser = FileBrowserMode.Folder;
                else
                    this.txtSource.FileBrowser = FileBrowserMode.File;
            }
        }
    }
}
