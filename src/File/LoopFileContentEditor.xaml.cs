/*
 * Property pane for the loop-over-file-content activity. When an activity is shown, the pane
 * stores that activity's binder as the data context and opens the general section. Validation
 * requires a file name and a variable to hold the data read, and for a custom delimiter also the
 * delimiter text. On changing, the binder saves the pane into the activity parameters, which
 * depends on ActivityChanged having stored a binder first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Actions;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for LoopFileContentEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(LoopFileContentActivity))]
    public partial class LoopFileContentEditor : ActivityPropertyPane
    {
        public LoopFileContentEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(LoopFileContent_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(LoopFileContent_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(LoopFileContent_ActivityValidating);
        }

        public LoopFileContentBinder Binder
        {
            get
            {
                // A direct cast, unlike the as used in the other panes. A DataContext of another
                // type throws InvalidCastException rather than yielding null.
                return (LoopFileContentBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        void LoopFileContent_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!Validate(this.txtFileName, !String.IsNullOrEmpty(this.txtFileName.Text), R.ErrorReadFromFileMissingFile))
                return;

            if (!Validate(this.cmbDataVariable, !String.IsNullOrEmpty(this.cmbDataVariable.Text), R.ErrorReadFromFileMissingVariableToHoldDataReadFromFile))
                return;

            // Maps the combo's selected position straight to the Delimiters enum, so the combo
            // items must be listed in the enum's order. The custom text box is required only when
            // that position maps to Custom.
            Delimiters delim = (Delimiters)this.cmbDelimiter.SelectedIndex;
            if (delim == Delimiters.Custom)
            {
                if (!Validate(this.txtCustomDelimiter, !String.IsNullOrEmpty(this.txtCustomDelimiter.Text), R.ErrorMissingCustomDelimiter))
                return;
            }

            args.IsValid = true;
        }

        void LoopFileContent_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void LoopFileContent_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as LoopFileContentBinder;
            this.expGeneral.IsExpanded = true;
        }
    }
    
}
