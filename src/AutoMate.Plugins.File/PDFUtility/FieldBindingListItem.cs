using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace AutoMate.Plugins.File.PDFUtility
{
    /// <summary>One row of the Set step: a form field and the value to give it.</summary>
    public class FieldBindingListItem
    {
        public string FieldNames { get; set; }

        public string FieldValues { get; set; }

        /// <summary>The field names the row's name box offers.</summary>
        public ObservableCollection<string> FieldComboBoxItems { get; set; }

        /// <summary>The form fields of the PDF the row was added for.</summary>
        public List<string> FormFields { get; set; }
    }
}
