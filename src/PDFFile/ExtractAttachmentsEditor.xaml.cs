/*
 * Provides the property pane for the extract-PDF-attachments activity: the usual load, save and
 * validate wiring plus an attachment picker. Validation requires a destination, and a file name
 * only when the attachment type is File. The browse button checks the session, reads the
 * attachment names of the binder's existing PDF into FileLists, and, when that PDF path is set,
 * opens an AttachmentBrowser seeded with the list. The browser's selection event fills the file
 * name box and its cancel event closes the browser.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.PDFUtility;
using AutoMate.Plugins.File.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AM = AutoMate.Resources.Plugins;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for ExtractAttachmentsEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(ExtractPDFAttachmentsActivity), AutowireBinder = true)]
    public partial class ExtractAttachmentsEditor : ActivityPropertyPane
    {
        public ExtractAttachmentsEditor()
        {
            InitializeComponent();

            ActivityChanged += ExtractAttachmentsEditor_ActivityChanged;
            ActivityChanging += ExtractAttachmentsEditor_ActivityChanging;
            ActivityValidating += ExtractAttachmentsEditor_ActivityValidating;
        }


        /// <summary>
        /// Set by LoadAttachments before each browser opens and null after a failed read, so the
        /// browser gets the current PDF's names or none.
        /// </summary>
        public System.Collections.Generic.List<string> FileLists { get; set; }

        public ExtractAttachmentBinder Binder
        {
            get => (ExtractAttachmentBinder)DataContext;
            set => DataContext = value;
        }

        void ExtractAttachmentsEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            // The destination is checked before the attachment type, so an empty destination is
            // reported first even when the file name is also empty.
            if (!Validate(pdfDestination, !string.IsNullOrEmpty(pdfDestination.Text), AM.File.R.ErrorMissingpdfSourceFolder))
                return;
            // Other attachment types pass without a file name.
            if (Binder.AttachmentType == Plugins.File.Actions.AttachmentType.File)
            {
                if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), AM.File.R.ErrorMissingFileAttachment))
                    return;
            }
            args.IsValid = true;
        }

        void ExtractAttachmentsEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        void ExtractAttachmentsEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ExtractAttachmentBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }

        private void txtFileName_FileBrowserButtonClicked(object sender, FileBrowserButtonClickedEventArgs args)
        {

            if (!sessionCtrl.Validate(this))
                return;

            // Called for every resource type; for non-File types it only flags an empty file name
            // and the browser block below is skipped.
            LoadAttachments();

            if (Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {

                // With no existing PDF path the browser is not opened and the click is left
                // unhandled.
                if (!string.IsNullOrEmpty(Binder.ExistingPDF))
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
                        // Show is modeless, so the selection and cancel results come back through
                        // these handlers after this method returns.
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
                        // Set in finally so the click counts as handled both when the browser
                        // opens and when its setup throws.
                        args.Handled = true;
                    }
                }

            }

        }

        private void AttachmentBrowser_AttachmentBrowserCancel(object sender)
        {
            (sender as AttachmentBrowser).Close();
        }

        void AttachmentBrowserr_AttachmentBrowserHandler(string files)
        {
            // Overwrites the file name box with the browser's string as given.
            txtFileName.Text = files;
        }

        public void LoadAttachments()
        {
            if (Binder.ResourceTypeConnection == Plugins.File.Actions.ResourceTypeConnection.File)
            {
                try
                {
                    // Shows the wait cursor during the PDF read; finally resets it whether or not
                    // the read succeeds.
                    Mouse.OverrideCursor = Cursors.Wait;                    
                    ListOfAttachments listOfAttachments = new ListOfAttachments();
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
                // Only for non-File resource types: flags an empty file name box with this fixed
                // message.
                if (!Validate(txtFileName, !string.IsNullOrEmpty(txtFileName.Text), "Please use Resource type File.")) return;              
            }
        }

    }
}
