/*
 * Provides the property pane for the delete-PDF-attachments activity, with the usual load, save
 * and validate wiring plus an attachment picker. Clicking the file name's browse button checks the
 * session, reads the attachment names of the binder's existing PDF into FileLists, and opens an
 * AttachmentBrowser seeded with that list. The browser reports back through two events: a
 * selection is written into the file name box, and cancel closes the browser. A file name is
 * required only when the binder's attachment type is File.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AM = AutoMate.Resources.Plugins;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for DeleteAttachmentsEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(DeletePDFAttachmentsActivity), AutowireBinder = true)]
    public partial class DeleteAttachmentsEditor : ActivityPropertyPane
    {
        public DeleteAttachmentsEditor()
        {
            InitializeComponent();

            ActivityChanged += DeleteAttachmentsEditor_ActivityChanged;
            ActivityChanging += DeleteAttachmentsEditor_ActivityChanging;
            ActivityValidating += DeleteAttachmentsEditor_ActivityValidating;
        }


        /// <summary>
        /// Filled by LoadAttachments and handed to each AttachmentBrowser; null when reading the
        /// PDF failed.
        /// </summary>
        public System.Collections.Generic.List<string> FileLists { get; set; }
        
        public DeleteAttachmentBinder Binder
        {
            get => (DeleteAttachmentBinder)DataContext;
            set => DataContext = value;
        }

        void DeleteAttachmentsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            // For any other attachment type an empty file name is accepted.
            if (Binder.AttachmentType == Plugins.File.Actions.AttachmentType.File)
            {
                if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), AM.File.R.ErrorMissingFileAttachment))
                    return;
            }
            args.IsValid = true;
        }

        void DeleteAttachmentsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void DeleteAttachmentsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as DeleteAttachmentBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }

        private void txtFileName_FileBrowserButtonClicked(object sender, FileBrowserButtonClickedEventArgs args)
        {

            // Stops before the PDF is read if the session settings are not valid.
            if (!sessionCtrl.Validate(this))
                return;

            // Runs for every resource type; when the type is not File, LoadAttachments only flags
            // an empty file name, the block below is skipped, no browser opens and the click stays
            // unhandled.
            LoadAttachments();

            if (Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {
              
                try
                {
                    var attach = new AttachmentBrowser(this)
                    {
                        Owner = ActionWindow,
                        ActionForm = Action,
                        ActivityPane = this,
                        FileLists = FileLists
                    };
                    attach.Load();
                    // The browser is opened modeless with Show, so its results arrive later
                    // through these two events, which are attached before the window is shown.
                    attach.windowBrowserHandler += new AttachmentBrowser.WindowBrowserHandler(AttachmentBrowserr_AttachmentBrowserHandler);
                    attach.windowBrowserCancel += new AttachmentBrowser.WindowBrowserCancel(AttachmentBrowser_AttachmentBrowserCancel);
                    attach.Show();
                }
                catch (Exception e)
                {
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    // Marks the click handled whether the browser opened or its setup threw.
                    args.Handled = true;
                }

            }

        }

        private void AttachmentBrowser_AttachmentBrowserCancel(object sender)
        {
            (sender as AttachmentBrowser).Close();
        }

        void AttachmentBrowserr_AttachmentBrowserHandler(string files)
        {
            // Replaces the box's text with the string the browser passes rather than adding to
            // earlier text.
            txtFileName.Text = files;
        }

        public void LoadAttachments()
        {
            if (Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {
                try
                {
                    // The wait cursor covers the PDF read and is cleared in finally, even when the
                    // read throws.
                    Mouse.OverrideCursor = Cursors.Wait;                    
                    AutoMate.Plugins.File.PDFUtility.ListOfAttachments listOfAttachments = new AutoMate.Plugins.File.PDFUtility.ListOfAttachments();
                    FileLists = listOfAttachments.AllAttachments(Binder.ExistingPDF);
                   
                }               
                catch (Exception e)
                {
                    // The browser that opens next then shows no entries, not the last PDF's.
                    FileLists = null;
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    Mouse.OverrideCursor = null;
                }
             
            }
            else
            {               
                // Reached only when the resource type is not File; an empty file name box is
                // flagged with this fixed message.
                if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), "Please use Resource type File.")) return;              
            }
        }

    }
}
