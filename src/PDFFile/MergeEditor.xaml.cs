/*
 * Code-behind for the pane that edits a MergeActivity. ActivityChanged installs the binder as data
 * context, copies its stored password into the password box and loads the session control.
 * ActivityChanging copies the password back before saving the session control and the binder into
 * the activity parameters. ActivityValidating accepts only when the session control validates and
 * a PDF to merge is named.
 */
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
	[ActivityPresentation(Presents = typeof(MergeActivity), AutowireBinder = true)]
	public partial class MergeEditor : ActivityPropertyPane
	{
		public MergeBinder Binder
		{
			get { return (MergeBinder)this.DataContext; }
			set { this.DataContext = value; }
		}

		public MergeEditor()
		{
			InitializeComponent();
			this.ActivityChanged += new ActivityChangedEventHandler(MergeEditor_ActivityChanged);
			this.ActivityChanging += new ActivityChangingEventHandler(MergeEditor_ActivityChanging);
			this.ActivityValidating += new ActivityValidateEventHandler(MergeEditor_ActivityValidating);
		}

		private void MergeEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			args.IsValid = false;
			if (!sessionCtrl.Validate(this))
				return;
			// mergePDF is the only required field here; the password may stay empty.
			if (!Validate(mergePDF, !string.IsNullOrEmpty(mergePDF.Text), R.ErrorPDFMissingExistingPDF))
				return;
		    args.IsValid = true;
		}

		private void MergeEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
		    // WPF's PasswordBox.Password is not a dependency property and cannot be data-bound, so
		    // it is copied into the binder by hand before Binder.Save runs.
		    Binder.MergePassword = txtPassword.Password;
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);

		}

		private void MergeEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			this.Binder = args.Binder as MergeBinder;
		    // The reverse copy on load; it runs after Binder is replaced, so it reads the new
		    // activity's password.
		    txtPassword.Password = Binder.MergePassword;
			sessionCtrl.Load();
			expGeneral.IsExpanded = true;
		}

		

	}
}
