/*
 * Edits an IfFolderExistsActivity via an IfFolderExistsBinder stored in DataContext.
 * ActivityChanged swaps in the new binder and expands the general section. ActivityChanging saves
 * the binder into the event's parameters. ActivityValidating rejects an empty folder path.
 */
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows;

using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    using AR = AutoMate.Resources.Plugins.File.R;

    [ActivityPresentation(Presents = typeof(IfFolderExistsActivity))]
    public partial class IfFolderExistsEditor : ActivityPropertyPane
    {
        #region Constructor

        public IfFolderExistsEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(IfFolderExistsEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(IfFolderExistsEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(IfFolderExistsEditor_ActivityValidating);
        }
        #endregion

        #region Binder Property

        public IfFolderExistsBinder Binder
        {
            get
            {
                // Throws InvalidCastException if DataContext holds some other type; yields null
                // when it is null.
                return (IfFolderExistsBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Activity Event Methods

        void IfFolderExistsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        { 
            args.IsValid = false;

            // Null or empty folder text fails with the missing-folder message and leaves IsValid
            // false; any other text, even spaces, passes.
            if (!this.Validate(this.txtFolder, !string.IsNullOrEmpty(this.txtFolder.Text),
                AR.ErrorMissingFolder))
                return;

            args.IsValid = true;
        }

        void IfFolderExistsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            this.Binder.Save(args.Parameters, this);
        }

        void IfFolderExistsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast gives null for a non-matching binder, and Save in the changing handler
            // would then throw.
            this.Binder = args.Binder as IfFolderExistsBinder;
            this.expGeneral.IsExpanded = true;
        }

        #endregion
    }
}
