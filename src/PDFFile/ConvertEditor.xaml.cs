/*
 * Backs the editor for the PDF convert activity. It has no session-control steps: loading sets the
 * binder and expands the general section, saving calls only Binder.Save, and validation accepts
 * every input.
 */
using System.Windows;
using System.Windows.Controls;

using TextBox = AutoMate.Plugins.UI.WPF.Controls.TextBox;
using PasswordBox = AutoMate.Plugins.UI.WPF.Controls.PasswordBox;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(ConvertActivity), AutowireBinder = true)]
    public partial class ConvertEditor
    {
            
	    public AutoMate.Plugins.File.Binders.PDFFile.ConvertBinder Binder
        {
            get
            {
                // A direct cast, so a DataContext of another non-null type throws
                // InvalidCastException.
                return (ConvertBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }
        
        public ConvertEditor()
        {
            InitializeComponent();
            ActivityChanged += ConvertEditor_ActivityChanged;
            ActivityChanging += ConvertEditor_ActivityChanging;
            ActivityValidating += ConvertEditor_ActivityValidating;
        }

        #region base class events 
        private void ConvertEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
           
            // Nothing runs between these two assignments, so this editor always reports the
            // activity as valid.
            args.IsValid = false;
         

            args.IsValid = true;
        }

        private void ConvertEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            
            // The binder writes its values into args.Parameters directly, with no session save
            // before it.
            Binder.Save(args.Parameters, this);
        }

        private void ConvertEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The as cast leaves Binder null if the incoming binder is of another type.
            Binder = args.Binder as ConvertBinder;
            expGeneral.IsExpanded = true;
        }

		
        #endregion
    }
}
