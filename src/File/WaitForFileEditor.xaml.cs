/*
 * Edits a WaitForFileActivity through a WaitForFileBinder held in DataContext. ActivityChanged
 * installs the binder and expands the general section. ActivityChanging saves the binder into the
 * event's parameters. ActivityValidating requires a file path.
 */
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows;

using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;

using AutoMate.Plugins.File.Activities;
using AutoMate.Plugins.File.Binders.File;

using AR = AutoMate.Resources.Plugins.File.R;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.File.Activities.File.WaitForFileActivity))]
    public partial class WaitForFileEditor : ActivityPropertyPane
    {
        #region Constructor

        public WaitForFileEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(WaitForFileEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(WaitForFileEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(WaitForFileEditor_ActivityValidating);
        }
        #endregion

        #region Binder Property

        public WaitForFileBinder Binder
        {
            get
            {
                return (WaitForFileBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Activity Event Methods

        void WaitForFileEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts false so the early return reports failure; null or empty file text fails the
            // check, and any other text reaches the true below.
            args.IsValid = false;

            if (!this.Validate(this.txtFile, !string.IsNullOrEmpty(this.txtFile.Text),
                AR.ErrorMissingFile))
                return;

            args.IsValid = true;
        }

        void WaitForFileEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Relies on the changed handler having set Binder; the pane itself is passed to Save
            // alongside the parameters.
            this.Binder.Save(args.Parameters, this);
        }

        void WaitForFileEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast turns a binder of any other type into null instead of throwing.
            this.Binder = args.Binder as WaitForFileBinder;
            this.expGeneral.IsExpanded = true;
        }

        #endregion
    }
}
