/*
 * Editor for CompressActivity settings that keeps its CompressBinder in the WPF DataContext and
 * reacts to three host events wired in the constructor. When an activity loads, ActivityChanged
 * stores the binder and copies its password into the password box by hand. ActivityChanging copies
 * that password back, then asks the binder to save into the event's parameters. ActivityValidating
 * checks source, destination and password in turn.
 */
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.Compression;
using AutoMate.Plugins.File.Binders.Compression;

namespace AutoMate.Plugins.File.UI.Activities.Compression
{

    [ActivityPresentation(Presents = typeof(CompressActivity))]
    public partial class CompressEditor
    {

        public CompressEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(Editor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(Editor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(Editor_ActivityValidating);
        }
        void Editor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Set false first so that every early return below reports failure; only passing all
            // checks reaches the line that sets it true.
            args.IsValid = false;
            if (!Validate(txtFiles, !string.IsNullOrEmpty(txtFiles.Text), R.ErrorMissingSourcePath)) return;
            if (!Validate(txtDestination, !string.IsNullOrEmpty(txtDestination.Text), R.ErrorMissingDestination)) return;
            // The password is only required while the checkbox is ticked; an unticked box skips
            // this check entirely.
            if (chbPassword.IsChecked == true)
            {
                if (!Validate(txtPassword, !string.IsNullOrEmpty(txtPassword.Password), R.ErrorMissingPassword)) return;          
            }
            args.IsValid = true;
        }

        void Editor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // When the box is unticked the binder keeps whatever Password it already held, and
            // Save below still runs.
            if (chbPassword.IsChecked == true) 
            {
                Binder.Password = txtPassword.Password;
            }
            Binder.Save(args.Parameters, this);
        }

        void Editor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CompressBinder;
            txtPassword.Password = Binder.Password;
            expGeneral.IsExpanded = true;
        }

        private CompressBinder Binder
        {
            get { return (CompressBinder)DataContext; }
            set { DataContext = value; }
        }
    }
}
