/*
 * Backs the editor for the add header/footer PDF activity. The constructor fills the font picker
 * and the two color pickers, then wires three base events. When an activity arrives, its binder
 * becomes the DataContext and the session controls load. Before the activity changes, the session
 * controls and the binder save their values. Validation checks fields in a fixed order and stops
 * at the first empty required one; which fields count depends on the binder's HeaderFooterType
 * (text or image) and HeaderFooter (header or footer).
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Plugins.UI.WPF.Controls;
using AutoMate.Plugins.File.Activities.PDFAction;
using System.Collections.ObjectModel;
using System.Reflection;

using TextBox = AutoMate.Plugins.UI.WPF.Controls.TextBox;
using ComboBox = System.Windows.Controls.ComboBox;
using Color = System.Windows.Media.Color;
using AutoMate.Resources.Plugins.File;


namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(AddHeaderFooterActivity), AutowireBinder = true)]
    public partial class AddHeaderFooterEditor
    {
        /// <summary>
        /// Item type for the two color combo boxes, pairing a color name with a brush of that
        /// color.
        /// </summary>
        public class RowColor
        {
            public RowColor()
            {
                // Starts with an empty brush so FillColor is not null until a value is assigned;
                // LoadColors replaces it through its object initializer.
                FillColor = new SolidColorBrush();
            }
            SolidColorBrush _color;
            string _colorName;

            public SolidColorBrush FillColor
            {
                get { return _color; }
                set { _color = value; }
            }

            public string ColorName
            {
                get { return _colorName; }
                set { _colorName = value; }
            }
        }

        public class ColorUtils
        {
            /// <summary>
            /// load a list of the simple color property names
            /// </summary>
            public static List<string> SimpleColorList
            {
                // Rebuilds the list by reflection on every read, one entry per public property of
                // Colors; the order is whatever GetProperties returns.
                get
                {
                    var ret = new List<string>();
                    foreach (PropertyInfo prop in typeof(Colors).GetProperties())
                    {
                        ret.Add(prop.Name);
                    }

                    return ret;
                }
            }

            /// <summary>
            /// load a list of RowColor 
            /// </summary>
            public static ObservableCollection<RowColor> LoadColors()
            {
                // Each name is parsed back into a brush, so the name "Red" yields a RowColor with
                // ColorName "Red" and a SolidColorBrush of that color.
                IEnumerable<RowColor> query = SimpleColorList.Select(color => new RowColor { FillColor = ConvertToSolidColorBrush(color), ColorName = color });

                // Every call returns a new collection with new RowColor objects.
                return new ObservableCollection<RowColor>(query);
            }

            /// <summary>
            /// Converts from a string to a SolidColorBrush
            /// </summary>
            /// <param name="colorName">the string color name</param>
            /// <returns>SolidColorBrush of that color</returns>
            private static SolidColorBrush ConvertToSolidColorBrush(string colorName)
            {
                var converter = new BrushConverter();
                // The as cast yields null instead of throwing if the converter returns some other
                // brush type.
                return converter.ConvertFromString(colorName) as SolidColorBrush;
            }
        }

        /// <summary>
        /// Readonly, and this same instance is bound to cmbFont, so LoadSystemFonts refills it in
        /// place rather than replacing it.
        /// </summary>
        private readonly ObservableCollection<FontFamily> _systemFonts = new ObservableCollection<FontFamily>();

        public AddHeaderFooterEditor()
        {
            InitializeComponent();
            ActivityChanged += AddHeaderFooterEditor_ActivityChanged;
            ActivityChanging += AddHeaderFooterEditor_ActivityChanging;
            ActivityValidating += AddHeaderFooterEditor_ActivityValidating;

            // Fonts are loaded before cmbFont is bound. Each color combo gets its own LoadColors
            // result, so the foreground and background lists never share RowColor instances.
            LoadSystemFonts();
            cmbFont.ItemsSource = SystemFonts;
            cmbColorForground.ItemsSource = ColorUtils.LoadColors();
            cmbColorBackground.ItemsSource = ColorUtils.LoadColors();

        }

        public AddHeaderFooterBinder Binder
        {
            get
            {
                // A direct cast: a null DataContext gives null, and any other non-null type throws
                // InvalidCastException.
                return (AddHeaderFooterBinder)DataContext;
            }
            set
            {
                DataContext = value;
            }
        }

        #region base class events 
        private void AddHeaderFooterEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // Starts as invalid, so every early return below reports failure; only reaching the
            // end sets it to true.
            args.IsValid = false;

            // Session controls are validated before any field of this editor.
            if (!sessionCtrl.Validate(this))
                return;

            //validate text
            if (Binder.HeaderFooterType == HeaderFooterType.Text)
            {
                // In text mode the header and footer branches both read headerText but report
                // different messages.
                if (Binder.HeaderFooter == HeaderFooter.Header)
                {
                    if (!Validate(headerText, !string.IsNullOrEmpty(headerText.Text),
                    R.ErrorMissingHeaderText))
                        return;
                }

                if (Binder.HeaderFooter == HeaderFooter.Footer)
                {
                    if (!Validate(headerText, !string.IsNullOrEmpty(headerText.Text),
                    R.ErrorMissingFooterText))
                        return;
                }
            }

            // Image mode needs a file path before size is considered.
            if (Binder.HeaderFooterType == HeaderFooterType.Image)
            {
                if (!Validate(imageFile, !string.IsNullOrEmpty(imageFile.Text),
                 R.ErrorMissingImageFile))
                    return;
            }

            if (Binder.HeaderFooterType == HeaderFooterType.Text)
            {
                // The text size is required only in text mode.
                if (!Validate(headerTextSize, !string.IsNullOrEmpty(headerTextSize.Text),
                 R.ErrorMissingTxtSize))
                    return;
            }


            if (Binder.HeaderFooterType == HeaderFooterType.Image)
            {
                // Width is checked before height, so a form with both empty reports only the
                // missing width.
                if (!Validate(txtWidth, !string.IsNullOrEmpty(txtWidth.Text),
                 R.ErrorMissingTxtWidth))
                    return;

                if (!Validate(txtHeight, !string.IsNullOrEmpty(txtHeight.Text),
                 R.ErrorMissingTxtHeight))
                    return;
            }

            // The margin checked depends on placement. Example: a text footer checks headerText,
            // then headerTextSize, then bottomMargin.
            if (Binder.HeaderFooter == HeaderFooter.Header)
            {
                if (!Validate(topMargin, !string.IsNullOrEmpty(topMargin.Text),
                 R.ErrorMissingCenterMargin))
                    return;

            }

            if (Binder.HeaderFooter == HeaderFooter.Footer)
            {
                if (!Validate(bottomMargin, !string.IsNullOrEmpty(bottomMargin.Text),
                 R.ErrorMissingBottomMargin))
                    return;

            }

            args.IsValid = true;
        }

        private void AddHeaderFooterEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // Session controls save first, then the binder writes its values into args.Parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void AddHeaderFooterEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // The new binder is set as DataContext before the session controls load and the
            // general section is expanded.
            Binder = args.Binder as AddHeaderFooterBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }

        #endregion

        public ObservableCollection<FontFamily> SystemFonts
        {
            get
            {
                return _systemFonts;
            }
        }

        public void LoadSystemFonts()
        {
            // Clearing first keeps repeated calls from adding duplicates; families are added
            // sorted by their string form.
            _systemFonts.Clear();
            foreach (var item in Fonts.SystemFontFamilies.OrderBy(f => f.ToString()))
                _systemFonts.Add(item);
        }

    }
}
