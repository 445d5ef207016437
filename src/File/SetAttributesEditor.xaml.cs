/*
 * Property pane for the set-attributes activity. On activity change it stores the activity's
 * binder as the data context and opens the general section; on changing, the binder saves the pane
 * into the activity parameters. Validation requires a source path and at least one of the four
 * attribute choices set to something other than None. A radio-button handler switches the source
 * box's browser between folder-and-file and file-only modes, according to the binder's file mode.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.File.Actions;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for SetAttributesEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SetAttributesActivity))]
    public partial class SetAttributesEditor : ActivityPropertyPane
    {
        public SetAttributesEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(SetAttributesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(SetAttributesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(SetAttributesEditor_ActivityValidating);
        }

        public SetAttributesBinder Binder
        {
            get
            {
                return this.DataContext as SetAttributesBinder;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void SetAttributesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!Validate(this.txtSource, !String.IsNullOrEmpty(this.txtSource.Text), R.ErrorFileCopMissingSource))
                return;
            // Each cast unboxes the combo's SelectedValue, so every attribute combo must hold a
            // SetAttrTypes selection when validation runs.
            SetAttrTypes readOnly = (SetAttrTypes)this.cmbReadOnlyAttr.SelectedValue;
            SetAttrTypes system = (SetAttrTypes)this.cmbSystemAttr.SelectedValue;
            SetAttrTypes archive = (SetAttrTypes)this.cmbArchiveAttr.SelectedValue;
            SetAttrTypes hidden = (SetAttrTypes)this.cmbHiddenAttr.SelectedValue;

            // Fails only when all four are None; for example, setting just the hidden attribute to
            // another value passes. No single control carries this error, so a message box is
            // shown instead of calling Validate.
            if (readOnly == SetAttrTypes.None && system == SetAttrTypes.None && archive == SetAttrTypes.None && hidden == SetAttrTypes.None)
            {
                System.Windows.MessageBox.Show(R.SetAttributeseMissingAttributesToSet, R.SetAttributesMissingParameters);
                return;
            }
            args.IsValid = true;
        }

        void SetAttributesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void SetAttributesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as SetAttributesBinder;
            this.expGeneral.IsExpanded = true;
        }
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // Reads FileMode from the binder, so a binder must already be in place. Multiple lets
            // the source box browse folders as well as files; any other mode limits it to files.
            if (this.Binder.FileMode == FileModeOperation.Multiple)
                this.txtSource.FileBrowser = Plugins.UI.WPF.Controls.FileBrowserMode.FolderAndFileBrowser;
            else
                this.txtSource.FileBrowser = Plugins.UI.WPF.Controls.FileBrowserMode.FileBrowser;
        }

    }
}
