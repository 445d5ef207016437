/*
 * Edits a DecompressActivity through a DecompressBinder held as the pane's DataContext.
 * ActivityChanged installs the binder and copies its password into the password control.
 * ActivityChanging copies the password back and saves the binder into the event's parameters.
 * ActivityValidating requires both archive and destination text.
 */
using System.Windows.Markup;
using System.Windows.Controls;
using System.Windows;

using AutoMate.Plugins.File.Activities.Compression;
using AutoMate.Plugins.File.Binders.Compression;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

using AR = AutoMate.Resources.Plugins.File.R;

namespace AutoMate.Plugins.File.UI.Activities.Compression
{
    [ActivityPresentation(Presents = typeof(DecompressActivity))]
    public partial class DecompressEditor : ActivityPropertyPane
    {
        #region Constructor

        public DecompressEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
        }

        #endregion

        #region Binder Property

        DecompressBinder Binder
        {
            get
            {
                // A non-null DataContext of any other type makes this cast throw.
                return (DecompressBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Activity Event Methods

        void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so each early return reports failure; only passing both checks
            // reaches the final true.
            args.IsValid = false;

            if (!this.Validate(this.txtArchiveFile, !string.IsNullOrEmpty(this.txtArchiveFile.Text),
                AR.ErrorMissingSourcePath))
                return;

            if (!this.Validate(this.txtDestination, !string.IsNullOrEmpty(this.txtDestination.Text),
                AR.ErrorMissingDestination))
                return;

            args.IsValid = true;
        }

        void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The password is copied by hand before Save so the saved parameters carry what was
            // typed.
            Binder.Password = txtPassword.Password;
            Binder.Save(args.Parameters, this);
        }

        void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as-cast leaves Binder null for any other binder type, and the next line would
            // then throw.
            this.Binder = args.Binder as DecompressBinder;
            this.txtPassword.Password = Binder.Password;
            this.expGeneral.IsExpanded = true;
        }

        #endregion
    }
}
