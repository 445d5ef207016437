/*
 * Property pane for the join-file activity. It exposes the data context as a join-file binder,
 * validates the file to join and, when the target is a different file, the destination folder. It
 * expands the general section when an activity is shown. Its changing handler is empty.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using AutoMate.Plugins.File.Activities.File;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Actions;

namespace AutoMate.Plugins.File.UI.Activities.File
{
    /// <summary>
    /// Interaction logic for JoinFileEditor.xaml
    /// </summary>
    [ActivityPresentation( Presents=typeof( JoinFileActivity ), AutowireBinder=true )]
    public partial class JoinFileEditor : ActivityPropertyPane
    {
        public JoinFileEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(JoinFileEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(JoinFileEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(JoinFileEditor_ActivityValidating);
        }

        /// <summary>
        /// Wraps DataContext; the getter returns null when the context is not a JoinFileBinder.
        /// </summary>
        public JoinFileBinder Binder
        {
            get
            {
                return this.DataContext as JoinFileBinder;
            }
            set
            {
                this.DataContext = value;
            }
        }
        
        void JoinFileEditor_ActivityValidating( object sender, ActivityValidateEventArgs args )
        {
            args.IsValid = false;
            if( !Validate( this.txtFileToJoin, !String.IsNullOrEmpty( this.txtFileToJoin.Text ), R.ErrorJoinFileMissingFile ) )
                return;
            // IsChecked is a nullable bool, so comparing with true treats an indeterminate state
            // as unchecked. The destination folder is only required when joining into a different
            // file.
            if( rdbJoinDifferentfile.IsChecked == true )
            {
                if( !Validate( this.txtJoinFolder, !String.IsNullOrEmpty( this.txtJoinFolder.Text ), R.ErrorJoinFileMissingDestinartion ) )
                    return;
            }
            args.IsValid = true;
        }

        void JoinFileEditor_ActivityChanging( object sender, ActivityChangingEventArgs args )
        {
        }

        void JoinFileEditor_ActivityChanged( object sender, ActivityChangedEventArgs args )
        {
            this.expGeneral.IsExpanded = true;
        }

        
    }
}
