/*
 * Property pane for SetActivity in which the user builds a grid of PDF form field name/value pairs
 * held in Binder.ListItems. The Add button refreshes the name choices through LoadFileds, appends
 * an empty row carrying the editor's FieldCollection and FormFields, and opens its first cell.
 * Validation stops at the first gap, marks the grid through ValidateGrid and opens the offending
 * cell through BeginEdit. Leaving the grid or ending a cell edit clears that mark. Visual-tree
 * helpers find rows, cells and presenters for editing and single-click selection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.PDFUtility;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    /// <summary>
    /// Interaction logic for SetEditor.xaml
    /// </summary>
    [ActivityPresentation(Presents = typeof(SetActivity), AutowireBinder = true)]
    public partial class SetEditor : ActivityPropertyPane
    {
        #region ICollection FieldCollection

        /// <summary>
        /// LoadFileds clears and refills this same instance rather than assigning a new one.
        /// </summary>
        private ObservableCollection<string> FieldCollection = new ObservableCollection<string>();

        #endregion
        public SetEditor()
        {
            InitializeComponent();
            ActivityChanged += SetEditor_ActivityChanged;
            ActivityChanging += SetEditor_ActivityChanging;
            ActivityValidating += SetEditor_ActivityValidating;
            // Hidden until LoadFileds finds the activity set to use a session.
            FieldValueDesc.Visibility = Visibility.Collapsed;
        }

        #region SetBinder Binder

        public SetBinder Binder
        {
            get { return (SetBinder)DataContext; }
            set { DataContext = value; }
        }

        #endregion

        private void SetEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;

            // An empty grid fails before any per-row check runs.
            if (!ValidateGrid(Binder.ListItems.Count > 0, AutoMate.Resources.Plugins.File.R.ErrorMissingListItems))
                return;

            // Stops at the first incomplete row, checking its name before its value: for rows
            // ("A","1") and ("B","") the second row's value cell, column 1, is opened for editing.
            foreach (FieldBindingListItem item in Binder.ListItems)
            {
                if (string.IsNullOrEmpty(item.FieldNames))
                {
                    ValidateGrid(false, AutoMate.Resources.Plugins.File.R.ErrorMissingListItemValue);
                    dgItems.CurrentCell = new DataGridCellInfo(item, dgItems.Columns[0]);
                    dgItems.BeginEdit();
                    return;
                }

                if (string.IsNullOrEmpty(item.FieldValues))
                {
                    ValidateGrid(false, AutoMate.Resources.Plugins.File.R.ErrorMissingListItemValueField);
                    dgItems.CurrentCell = new DataGridCellInfo(item, dgItems.Columns[1]);
                    dgItems.BeginEdit();
                    return;
                }
            }

            args.IsValid = true;
        }

        private void SetEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void SetEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // Set before sessionCtrl.Load, so the DataContext already holds the new binder when
            // the session control loads.
            Binder = args.Binder as SetBinder;

            sessionCtrl.Load();

            expGeneral.IsExpanded = true;
        }

        private void AddButton_Click(object sender, RoutedEventArgs e)
        {
            // Refreshes the choices before the row is built, so it gets the current field list
            // from the PDF, or an empty list in session mode.
            LoadFileds();
            FieldBindingListItem item = new FieldBindingListItem
            {
                FieldNames = string.Empty,
                FieldValues = string.Empty,
                FieldComboBoxItems = this.FieldCollection,
                FormFields = this.FormFields
            };
            Binder.ListItems.Add(item);
            dgItems.Focus();
            dgItems.SelectedItem = item;
            BeginEdit(item, 0);
        }

        private void RemoveButton_Click(object sender, RoutedEventArgs e)
        {
            FieldBindingListItem item = dgItems.SelectedItem as FieldBindingListItem;
            // Does nothing when no row is selected.
            if (item != null) Binder.ListItems.Remove(item);
        }

        private void dgItems_LostFocus(object sender, RoutedEventArgs e)
        {
            ClearGridValidation();
        }

        private void dgItems_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            ClearGridValidation();
        }

        private void ClearGridValidation()
        {
            // Reverses ValidateGrid: hides the tooltip if one exists and sets the grid style to
            // null, which drops the HasError look along with any other style set directly on the
            // grid.
            ToolTip toolTip = dgItems.ToolTip as ToolTip;
            if (toolTip != null)
            {
                toolTip.Visibility = Visibility.Collapsed;
                toolTip.IsOpen = false;
            }

            dgItems.Style = null;
        }

        private bool ValidateGrid(bool successCondition, string error)
        {
            // A passing check returns at once and leaves any error display from an earlier check
            // untouched.
            if (successCondition)
                return true;

            dgItems.BringIntoView();
            dgItems.UpdateLayout();

            // HasError must be a Style resource reachable from this pane, or FindResource throws.
            dgItems.Style = (Style)FindResource("HasError");

            ToolTip toolTip = dgItems.ToolTip as ToolTip;
            // The tooltip is created on the first failure and reused afterwards.
            if (toolTip == null)
                dgItems.ToolTip = toolTip = new ToolTip();
            
            expGeneral.IsExpanded = true;
            toolTip.Content = error;
            toolTip.PlacementTarget = dgItems;
            toolTip.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            toolTip.VerticalAlignment = VerticalAlignment.Bottom;
            toolTip.Visibility = Visibility.Visible;
            toolTip.IsOpen = true;
            dgItems.Focus();

            return false;
        }

        private void BeginEdit(object item, int column)
        {
            // ContainerFromItem returns null when the row has no generated container yet, as right
            // after an add or while it is scrolled out of a virtualized view; forcing layout and
            // scrolling to the item generates it for the second lookup.
            DataGridRow row = (DataGridRow)dgItems.ItemContainerGenerator.ContainerFromItem(item);

            if (row == null)
            {
                dgItems.UpdateLayout();
                dgItems.ScrollIntoView(item);
                row = (DataGridRow)dgItems.ItemContainerGenerator.ContainerFromItem(item);
            }

            if (row != null)
            {
                // Cells sit under the row's DataGridCellsPresenter, found by a depth-first search
                // of the row's visual tree.
                System.Windows.Controls.Primitives.DataGridCellsPresenter presenter = GetVisualChild<System.Windows.Controls.Primitives.DataGridCellsPresenter>(row);

                DataGridCell cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                // A cell scrolled out horizontally may not exist yet; scrolling to its column
                // generates it before the second lookup.
                if (cell == null)
                {
                    dgItems.ScrollIntoView(item, dgItems.Columns[column]);
                    cell = (DataGridCell)presenter.ItemContainerGenerator.ContainerFromIndex(column);
                }

                // Focusing the cell makes it the grid's current cell, which BeginEdit then opens.
                cell.Focus();
                dgItems.BeginEdit();
            }
        }

        /// <summary>
        /// Lets one click on an editable cell that is not already editing focus it and select it,
        /// selecting just the cell or its whole row depending on the grid's SelectionUnit.
        /// </summary>
        private void DataGridCell_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridCell cell = sender as DataGridCell;
            if (cell != null && !cell.IsEditing && !cell.IsReadOnly)
            {
                if (!cell.IsFocused)
                    cell.Focus();

                DataGrid dataGrid = FindVisualParent<DataGrid>(cell);
                if (dataGrid != null)
                {
                    if (dataGrid.SelectionUnit != DataGridSelectionUnit.FullRow)
                    {
                        if (!cell.IsSelected)
                            cell.IsSelected = true;
                    }
                    else
                    {
                        DataGridRow row = FindVisualParent<DataGridRow>(cell);
                        if (row != null && !row.IsSelected)
                            row.IsSelected = true;
                    }
                }
            }
        }

        /// <summary>
        /// Starts with the element itself, so a T passed in is returned as is; the walk ends with
        /// null at the root or at a parent that is not a UIElement.
        /// </summary>
        private static T FindVisualParent<T>(UIElement element) where T : UIElement
        {
            UIElement parent = element;
            while (parent != null)
            {
                T correctlyTyped = parent as T;
                if (correctlyTyped != null)
                    return correctlyTyped;

                parent = VisualTreeHelper.GetParent(parent) as UIElement;
            }

            return null;
        }

        /// <summary>
        /// Depth-first, pre-order search: each child is tested before its own subtree, and the
        /// first match of type T wins; null comes back when nothing matches or the parent has no
        /// children.
        /// </summary>
        private static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);

            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                child = v as T;
                if (child == null)
                    child = GetVisualChild<T>(v);

                if (child != null)
                    break;
            }

            return child;

        }

        private void TextBox_ButtonClick(object sender, RoutedEventArgs e)
        {
            LaunchExpressionBuilder(sender);
        }

        /// <summary>
        /// Field names from the last successful read of the PDF, given to each new row; a read that
        /// throws leaves the previous list here.
        /// </summary>
        public List<string> FormFields { get; set;}

        public void LoadFileds()
        {
            // Reads field names from Binder.ExistingPDF only when no session is used; with a
            // session the list is emptied and FieldValueDesc is shown instead.
            if (Binder.UseSession == false)
            {
                FieldValueDesc.Visibility = Visibility.Collapsed;
                try
                {

                    Mouse.OverrideCursor = Cursors.Wait;
                    ListOfFields listOfFields = new ListOfFields();
                    // Cleared before the read, so a failed read leaves the choices empty.
                    FieldCollection.Clear();

                    List<string> fields = listOfFields.AllFields(Binder.ExistingPDF);
                    FormFields = fields;

                    if (fields.Count > 0)
                    {
                        for (int i = 0; i < fields.Count; i++)
                            FieldCollection.Add(fields[i]);

                    }

                }
                catch (Exception e)
                {
                    // Read errors are shown to the user rather than thrown, so AddButton_Click
                    // still adds its row.
                    MessageBox.Show(e.Message);
                }
                finally
                {
                    // Restores the normal cursor whether or not the read succeeded.
                    Mouse.OverrideCursor = null;
                }
            }
            if (Binder.UseSession == true)
            {
                FieldCollection.Clear();
                FieldValueDesc.Visibility = Visibility.Visible;
            }
        }

    }
}
