/*
 * Property pane for the compare-files condition activity. On validation it checks that both file
 * boxes are filled, and it opens the general section whenever an activity is shown. It keeps no
 * binder property of its own and its changing handler saves nothing; its presentation attribute
 * sets AutowireBinder.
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
    /// Interaction logic for IfCompareFilesEditor.xaml
    /// </summary>
    [ActivityPresentation( Presents=typeof( IfCompareFilesActivity ), AutowireBinder=true )]
    public partial class IfCompareFilesEditor : ActivityPropertyPane
    {
        public IfCompareFilesEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(IfCompareFilesEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(IfCompareFilesEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(IfCompareFilesEditor_ActivityValidating);
        }

        void IfCompareFilesEditor_ActivityValidating( object sender, ActivityValidateEventArgs args )
        {
            // Defaults to invalid. File A is checked before file B, so when both are empty this
            // pass stops at file A's error.
            args.IsValid = false;
            if( !Validate( this.txtFileA, !String.IsNullOrEmpty( this.txtFileA.Text ), R.ErrorFileMissingFileA ) )
                return;

            if( !Validate( this.txtFileB, !String.IsNullOrEmpty( this.txtFileB.Text ), R.ErrorFileMissingFileB ) )
                return;
            
            args.IsValid = true;
        }

        void IfCompareFilesEditor_ActivityChanging( object sender, ActivityChangingEventArgs args )
        {
        }

        void IfCompareFilesEditor_ActivityChanged( object sender, ActivityChangedEventArgs args )
        {

            this.expGeneral.IsExpanded = true;
        }
    }
}
