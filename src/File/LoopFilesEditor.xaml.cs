/*
 * Edits a LoopFilesActivity through a LoopFilesBinder kept as the pane's DataContext.
 * ActivityChanged installs the binder and expands the general section. ActivityChanging saves the
 * binder into the event's parameters. ActivityValidating requires a folder plus at least one of a
 * result variable or a result dataset.
 */
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows;

using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;

using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;

using AR = AutoMate.Resources.Plugins.File.R;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    [ActivityPresentation(Presents = typeof(LoopFilesActivity))]
    public partial class LoopFilesEditor : ActivityPropertyPane
    {
        #region Constructor

        public LoopFilesEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(LoopFilesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(LoopFilesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(LoopFilesEditor_ActivityValidating);
        }

        #endregion

        #region Binder Property

        public LoopFilesBinder Binder
        {
            get
            {
                return (LoopFilesBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Activity Event Methods

        void LoopFilesEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!this.Validate(this.txtFolder, !string.IsNullOrEmpty(txtFolder.Text),
                AR.ErrorMissingFolder))
                return;

            // A result variable is demanded only when both result targets are empty. For example,
            // folder C:\In with an empty variable and dataset ds passes, while folder C:\In with
            // both empty fails.
            if (string.IsNullOrEmpty(this.cmbResultVariable.Text) && string.IsNullOrEmpty(this.txtResultDataset.Text))
            {
                // Inside this branch the combo text is known to be empty, so the condition passed
                // is false and this check always returns with IsValid false, reported against the
                // combo.
                if (!this.Validate(this.cmbResultVariable, !string.IsNullOrEmpty(this.cmbResultVariable.Text),
                    AR.ErrorMissingResultVariable))
                    return;
            }

            args.IsValid = true;
        }

        void LoopFilesEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void LoopFilesEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as LoopFilesBinder;
            this.expGeneral.IsExpanded = true;
        }

        #endregion
    }
}
