/*
 * Edits the settings of an archive verify activity through a binder held as the pane's data
 * context. Loading an activity attaches the binder and fills the password box from it. Before a
 * change, the password is copied back and the binder saves the parameters. Validation requires an
 * archive path plus a result variable or a dataset.
 */
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Binders.Compression;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;

namespace AutoMate.Plugins.File.UI.Activities.Compression
{
    [ActivityPresentation(Presents = typeof(Plugins.File.Activities.Compression.VerifyActivity))]
    public partial class VerifyEditor : ActivityPropertyPane
    {
        //
        // Constructor
        public VerifyEditor()
        {
            InitializeComponent();
            ActivityChanged += Editor_ActivityChanged;
            ActivityChanging += Editor_ActivityChanging;
            ActivityValidating += Editor_ActivityValidating;
        }
        private VerifyBinder Binder
        {
            get { return (VerifyBinder)DataContext; }
            set { this.DataContext = value; }
        }
        private void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return below leaves the activity rejected.
            args.IsValid = false;

            bool resultVariableBlank = string.IsNullOrWhiteSpace(cmbResultVariable.Text);
            bool datasetBlank = string.IsNullOrWhiteSpace(txtDataset.Text);

            if (!Validate(txtArchiveFile, !string.IsNullOrEmpty(txtArchiveFile.Text), AutoMate.Resources.Plugins.File.R.ErrorMissingSourcePath))
            {
                return;
            }
            // The result variable is checked only when filled or when the dataset is blank, and
            // the dataset only when filled or when the result variable is blank, so one of the two
            // is enough; with both blank the missing result variable is reported first.
            if (!resultVariableBlank|| string.IsNullOrWhiteSpace(txtDataset.Text))
                if (!Validate(cmbResultVariable, !resultVariableBlank, AutoMate.Resources.Plugins.File.R.ErrorMissingResultVariable))
                {
                    return;
                }
            if (!datasetBlank || string.IsNullOrWhiteSpace(cmbResultVariable.Text))
                if (!Validate(txtDataset, !datasetBlank, AutoMate.Resources.Plugins.File.R.ErrorMissingDataset))
                {
                    return;
                }

            args.IsValid = true;
        }
        private void TypeSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // A password kept from a type that takes one is cleared once the selected type does
            // not.
            if (!Binder.TakesPassword) txtPassword.Password = "";
        }
        private void Editor_ActivityChanging(object sender, AutoMate.Plugins.UI.ActivityChangingEventArgs args)
        {
            // The password box is not data bound, so its value is copied into the binder before
            // Save.
            Binder.Password = txtPassword.Password;
            Binder.Save(args.Parameters, this);
        }
        private void Editor_ActivityChanged(object sender, AutoMate.Plugins.UI.ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as VerifyBinder;
            txtPassword.Password = Binder.Password;
            expGeneral.IsExpanded = true;
        }
    }
}
