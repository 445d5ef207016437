/*
 * Edits an IfFileExistsActivity through an IfFileExistsBinder set as the pane's DataContext.
 * Loading a new activity installs the binder and opens the general expander. A pending change
 * makes the binder save itself into the event's parameters, with this pane passed along.
 * Validation passes only when the file box holds text.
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
    [ActivityPresentation(Presents = typeof(IfFileExistsActivity))]
    public partial class IfFileExistsEditor : ActivityPropertyPane
    {
        #region Constructor

        public IfFileExistsEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(IfFileExistsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(IfFileExistsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(IfFileExistsEditor_ActivityValidating);
        }
        #endregion

        #region Binder Property

        public IfFileExistsBinder Binder
        {
            get
            {
                return (IfFileExistsBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Activity Event Methods

        void IfFileExistsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Defaults to invalid so the early return after a failed check reports failure.
            args.IsValid = false;

            // Validate receives the control, the condition and the message, and a false result
            // ends the handler. Whitespace-only text counts as present, since only null or empty
            // is rejected.
            if (!this.Validate(this.txtFile, !string.IsNullOrEmpty(this.txtFile.Text),
                AR.ErrorMissingFile))
                return;
            
            args.IsValid = true;
        }

        void IfFileExistsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void IfFileExistsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as IfFileExistsBinder;
            this.expGeneral.IsExpanded = true;
        }

        #endregion
    }
}
