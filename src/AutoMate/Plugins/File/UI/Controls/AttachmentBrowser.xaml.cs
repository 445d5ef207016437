/*
 * Shows a dialog that lists files by name, with checkboxes that behave like radio buttons, and
 * reports the choice through events. The caller sets FileLists and calls Load, which appends one
 * CheckBoxListItemClass per path to TheFileList. Each item is hooked to its own PropertyChanged as
 * it is added, so selecting one clears the others through UnselectOtherItems. Select joins the
 * selected names with commas, raises windowBrowserHandler and closes the window. Cancel hands off
 * to windowBrowserCancel when it has a subscriber.
 */
using AutoMate.Plugins.File.UI.Actions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using FilePresentation = AutoMate.Plugins.File.UI.Actions.FilePresentation;
using System.Collections.Specialized;
using System.Windows;
using AutoMate.Plugins.UI;
using System.Windows.Controls;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.File.UI.Controls
{
    /// <summary>
    /// Interaction logic for AttachmentBrowser.xaml
    /// </summary>
    public partial class AttachmentBrowser
    {
        /// <summary>
        /// Raised with the comma separated names of the selected files
        /// </summary>
        /// <param name="fileNames"></param>
        public delegate void WindowBrowserHandler(string fileNames);
        /// <summary>
        /// Gets file names without their directory parts, since Load keeps only those.
        /// </summary>
        public event WindowBrowserHandler windowBrowserHandler;

        public delegate void WindowBrowserCancel(object sender);
        /// <summary>
        /// The subscriber receives this window as sender and must close it, because btnCancel_Click
        /// then skips Close.
        /// </summary>
        public event WindowBrowserCancel windowBrowserCancel;

        /// <summary>
        /// The list of files shown in the browser
        /// </summary>
        public ObservableCollection<CheckBoxListItemClass> TheFileList { get; set; }

        public ActionPresentation ActionForm { get; set; }

        public ActivityPropertyPane ActivityPane { get; set; }

        /// <summary>
        /// Full paths that the caller sets before calling Load.
        /// </summary>
        public List<string> FileLists { get; set; }

        public AttachmentBrowser(ActivityPropertyPane activityPane)
        {
            InitializeComponent();
            ActivityPane = activityPane;

            //Create list and set binding to list
            TheFileList = new ObservableCollection<CheckBoxListItemClass>();
            // Subscribed before any item is added, so every item gets its PropertyChanged hook.
            TheFileList.CollectionChanged += TheList_CollectionChanged;
            DataContext = this;

        }

        /// <summary>
        /// Each call appends, so calling Load twice lists every file twice.
        /// </summary>
        public void Load()
        {
            try
            {
                //Check to see if we have at least one file
                if (FileLists == null || FileLists.Count == 0)
                {
                    // An empty list only disables the panel, while a null one throws in the
                    // foreach and the catch swallows the error.
                    listViewPanel.IsEnabled = false;
                }

                //Iterate through the list of files
                foreach (string item in FileLists)
                {
                    // Example: a path ending in \reports\a.pdf is listed as a.pdf.
                    string theFileName = Path.GetFileName(item);

                    //Add file name to the list
                    TheFileList.Add(new CheckBoxListItemClass { IsSelected = false, TheFileName = theFileName });
                }

            }
            catch (Exception) { }

        }

        // Collection Changed Event Handler unselects the other items for each added item
        void TheList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            foreach (CheckBoxListItemClass TheItem in e.NewItems)
            {
                TheItem.PropertyChanged += TheList_Item_PropertyChanged;
                // Also clears the other items when an item is added already selected.
                UnselectOtherItems(TheItem);
            }
        }

        // Property Changed Event Handler provides radio button functionality to the display list
        void TheList_Item_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UnselectOtherItems((CheckBoxListItemClass)sender);
        }

        void UnselectOtherItems(CheckBoxListItemClass TheChangedItem)
        {
            IEnumerable<CheckBoxListItemClass> result;
            // Clearing an item raises its PropertyChanged again, but this check ends that chain
            // because the cleared item is not selected.
            if (TheChangedItem.IsSelected)
            {
                // Reference comparison keeps two items with the same file name apart.
                result = TheFileList.Where(i => !ReferenceEquals(i, TheChangedItem));
                foreach (var item in result)
                    item.IsSelected = false;
            }
        }

        private void btnSelect_Click(object sender, RoutedEventArgs e)
        {
            List<CheckBoxListItemClass> selectedRows = TheFileList.Where(item => item.IsSelected == true).ToList();

            List<string> selectedNames = new List<string>();

            foreach (CheckBoxListItemClass row in selectedRows)
            {
                selectedNames.Add(row.TheFileName);
            }

            // At most one item is ever selected, so names is a single file name, or an empty
            // string when nothing is selected, and it is passed on either way.
            string names = string.Join(",", selectedNames);

            if (windowBrowserHandler != null)
            {
                windowBrowserHandler(names);
            }

            Close();
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // A subscriber takes the cancel over, closing the window itself.
            if (windowBrowserCancel != null)
                windowBrowserCancel(this);
            else
                Close();
        }
    }

    public class CheckBoxListItemClass : System.ComponentModel.INotifyPropertyChanged
    {
        public string TheFileName { get; set; }

        private bool _fIsSelected = false;
        public bool IsSelected
        {
            get
            {
                return _fIsSelected;
            }
            set
            {
                _fIsSelected = value;
                // Raised on every set, even when the value is unchanged.
                this.OnPropertyChanged("IsSelected");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string strPropertyName)
        {
            if (this.PropertyChanged != null)
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(strPropertyName));
        }

    }
}
