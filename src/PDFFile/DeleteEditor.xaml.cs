/*
 * Code-behind for the pane that edits a DeleteActivity. The constructor wires three pane events.
 * ActivityChanged installs the incoming binder as the data context and loads the session control.
 * ActivityValidating accepts the activity only when the session control validates and a page
 * number has been entered. ActivityChanging writes the session control and then the binder's
 * values into the activity parameters.
 */
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
	[ActivityPresentation(Presents = typeof(DeleteActivity), AutowireBinder = true)]
	public partial class DeleteEditor : ActivityPropertyPane
	{
		/// <summary>
		/// Typed view over DataContext, so setting it rebinds every XAML binding; the getter's
		/// direct cast throws if DataContext holds some other type.
		/// </summary>
		public DeleteBinder Binder
		{
			get { return (DeleteBinder)this.DataContext; }
			set { this.DataContext = value; }
		}

		public DeleteEditor()
		{
			InitializeComponent();
			this.ActivityChanged += new ActivityChangedEventHandler(DeleteEditor_ActivityChanged);
			this.ActivityChanging += new ActivityChangingEventHandler(DeleteEditor_ActivityChanging);
			this.ActivityValidating += new ActivityValidateEventHandler(DeleteEditor_ActivityValidating);
		}

		private void DeleteEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
		{
			// Starts invalid so every early return below rejects the activity.
			args.IsValid = false;
			if (!sessionCtrl.Validate(this))
				return;

			if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
				return;
			
			args.IsValid = true;
		}

		private void DeleteEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
		{
			sessionCtrl.Save();
			Binder.Save(args.Parameters, this);

		}

		private void DeleteEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
		{
			this.Binder = args.Binder as DeleteBinder;
			sessionCtrl.Load();
			expGeneral.IsExpanded = true;
		}

	}
}
