/*
 * Property pane for an EmptyActivity that edits it through an EmptyBinder held as the WPF
 * DataContext. ActivityChanged installs the binder and expands the general section.
 * ActivityChanging has the binder save into the event's parameters. ActivityValidating accepts
 * every state, since it checks no fields.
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
    [ActivityPresentation(Presents = typeof(EmptyActivity), AutowireBinder = true)]
    public partial class EmptyEditor : ActivityPropertyPane
    {
        #region Constructor

        /// <summary>
        /// Property pane for EmptyActivity; the attribute asks the host to wire up its binder
        /// automatically.
        /// </summary>
        public EmptyEditor()
        {
            InitializeComponent();

            this.ActivityChanged += new ActivityChangedEventHandler(EmptyEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(EmptyEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(EmptyEditor_ActivityValidating);
        }

        #endregion

        #region Binder Property

        public EmptyBinder Binder
        {
            get
            {
                return (EmptyBinder)this.DataContext;
            }
            set
            {
                this.DataContext = value;
            }
        }

        #endregion

        #region Activity Event Methods

        void EmptyEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid is reset to false and then set to true with no check between, so validation
            // never fails here.
            args.IsValid = false;


            args.IsValid = true;
        }

        void EmptyEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Binder must already have been set by the changed handler; a null Binder throws here.
            this.Binder.Save(args.Parameters, this);
        }

        void EmptyEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // A binder of another type leaves Binder and the DataContext null.
            this.Binder = args.Binder as EmptyBinder;
            this.expGeneral.IsExpanded = true;
        }

        #endregion
    }
}
