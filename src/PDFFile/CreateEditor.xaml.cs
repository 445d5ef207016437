/*
 * Backs the property pane for the PDF create activity. The constructor subscribes the three
 * activity events, fills the font list sorted by name and gives each colour combo its own list of
 * named colours. When an activity is loaded, ActivityChanged makes its CreateBinder the
 * DataContext. ActivityValidating checks the source field that matches the binder's ConvertFrom
 * choice and then the destination, and ActivityChanging hands the parameters to the binder to
 * save.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AutoMate.Plugins.File.Activities.PDFAction.CreateActivity), AutowireBinder = true)]
    public partial class CreateEditor : ActivityPropertyPane
    {
        #region Fields
        /// <summary>
        /// Kept as one instance for the pane's lifetime; LoadSystemFonts refills it in place, so
        /// the combo bound to it in the constructor sees later reloads.
        /// </summary>
        private ObservableCollection<FontFamily> _systemFonts = new ObservableCollection<FontFamily>();
        #endregion

        #region Constructors
        public CreateEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(CreateEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(CreateEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(CreateEditor_ActivityValidating);
            LoadSystemFonts();

            this.cmbFont.ItemsSource = this.SystemFonts;
            // LoadColors builds a new collection on each call, so the foreground and background
            // combos hold separate RowColor objects.
            this.cmbColorForgroundFont.ItemsSource = ColorUtils.LoadColors();
            this.cmbColorBackgroundFont.ItemsSource = ColorUtils.LoadColors();
        }
        #endregion

        #region Properties
        public CreateBinder Binder
        {
            // A direct cast: a DataContext of another type throws InvalidCastException, while a
            // null DataContext comes back as null.
            get { return (CreateBinder)DataContext; }
            set { DataContext = value; }
        }
        #endregion

        #region ActivityEditor Overrides
        private void CreateEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts invalid so every early return below leaves the activity rejected; only
            // reaching the end marks it valid.
            args.IsValid = false;

            // Only the text box for the chosen source mode is checked. ConvertFrom holds one
            // value, so at most one of these four branches runs, and a mode outside these four
            // goes straight to the destination check.
            if (Binder.ConvertFrom == ConvertFrom.TextOrSourceFile)
            {
                if (!Validate(textSource, !string.IsNullOrEmpty(textSource.Text), R.ErrorPDFMissingText)) return;
            }

            if (Binder.ConvertFrom == ConvertFrom.HtmlSourceTextorHtmlSourcefile)
            {
                if (!Validate(htmlText, !string.IsNullOrEmpty(htmlText.Text), R.ErrorPDFMissingText)) return;
            }

            if (Binder.ConvertFrom == ConvertFrom.TextFileOrAllowEdit)
            {
                if (!Validate(txtSource, !string.IsNullOrEmpty(txtSource.Text), R.ErrorMissingPDFSourceFile)) return;
            }
            if (Binder.ConvertFrom == ConvertFrom.HtmlFileOrHtmlSourceFile)
            {
                if (!Validate(htmlSource, !string.IsNullOrEmpty(htmlSource.Text), R.ErrorMissingPDFSourceFile)) return;
            }

            // The destination check applies whatever the source mode.
            if (!Validate(savePDFHtml, !string.IsNullOrEmpty(savePDFHtml.Text), R.ErrorMissingPDFDestination))return;

            args.IsValid = true;
        }

        private void CreateEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            Binder.Save(args.Parameters, this);
        }

        private void CreateEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as CreateBinder;
            // Opens the general section each time an activity is loaded.
            expGeneral.IsExpanded = true;
        }
        #endregion

        public ObservableCollection<FontFamily> SystemFonts
        {
            get { return _systemFonts; }
        }

        public void LoadSystemFonts()
        {
            // Cleared first so a repeat call does not add every family twice.
            _systemFonts.Clear();
            // Sorted by each family's string form, so the combo lists fonts alphabetically by that
            // text.
            var fontSortedList = System.Windows.Media.Fonts.SystemFontFamilies.OrderBy(f => f.ToString());

            foreach (var systemFontFamiliy in fontSortedList)
                _systemFonts.Add(systemFontFamiliy);
        }

        public class RowColor
        {
            public RowColor()
            {
                // Gives a non-null default brush; LoadColors replaces it through its object
                // initializer.
                FillColor = new SolidColorBrush();
            }

            public SolidColorBrush FillColor { get; set; }
            public string ColorName { get; set; }
        }

        public class ColorUtils
        {
            public static List<string> SimpleColorList
            {
                get
                {
                    List<string> colorList = new List<string>();
                    // Each public property of Colors is named after a colour, so its Name serves
                    // as the colour name; the list keeps reflection order and is rebuilt on every
                    // read.
                    foreach (System.Reflection.PropertyInfo propertyInfo in typeof(Colors).GetProperties())
                    {
                        colorList.Add(propertyInfo.Name);
                    }

                    return colorList;
                }
            }

            public static ObservableCollection<RowColor> LoadColors()
            {
                var colors = from color in SimpleColorList
                             select new RowColor
                             {
                                 // Each name is parsed into a brush, so every row pairs the name
                                 // with a brush of that colour.
                                 FillColor = ConvertToSolidColorBrush(color),
                                 ColorName = color
                             };
                return new ObservableCollection<RowColor>(colors);
            }

            private static SolidColorBrush ConvertToSolidColorBrush(string colorName)
            {
                BrushConverter converter = new BrushConverter();
                // BrushConverter parses the colour name; the as cast yields null if the result is
                // not a SolidColorBrush.
                return converter.ConvertFromString(colorName) as SolidColorBrush;
            }
        }
    }
}
