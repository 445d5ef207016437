/*
 * Code-behind for the pane that edits a StampActivity, where a stamp is text, an image or a page
 * taken from another PDF. The constructor wires the load, save and validate events like the other
 * PDF editors and also fills the font and colour drop-downs. Validation reads the binder's
 * StampType to decide which inputs are required, then always requires rotation and position. The
 * nested ColorUtils builds the colour rows by reflecting over the WPF Colors class, and RowColor
 * is the item type those rows use.
 */
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows.Media;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(StampActivity), AutowireBinder = true)]
    public partial class StampEditor : ActivityPropertyPane
    {
        public StampBinder Binder
        {
            get { return (StampBinder)this.DataContext; }
            set { this.DataContext = value; }
        }
        public StampEditor()
        {
            InitializeComponent();
            this.ActivityChanged += new ActivityChangedEventHandler(StampEditor_ActivityChanged);
            this.ActivityChanging += new ActivityChangingEventHandler(StampEditor_ActivityChanging);
            this.ActivityValidating += new ActivityValidateEventHandler(StampEditor_ActivityValidating);
            // Fonts are gathered into the SystemFonts collection before it becomes the combo's
            // source; being observable, later reloads would still show up.
            LoadSystemFonts();
            cmbFont.ItemsSource = SystemFonts;
            // LoadColors is called once per combo, so the two drop-downs get separate collections
            // and separate RowColor objects.
            cmbColorForground.ItemsSource =  ColorUtils.LoadColors();
            cmbColorBackground.ItemsSource = ColorUtils.LoadColors();
        }

        private void StampEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;
            // Text stamps need their text, image stamps an image file, and PDF stamps both a page
            // index and a source PDF; only the checks for the current StampType run.
            if(Binder.StampType == StampType.Text)
                if (!Validate(stampText, !string.IsNullOrEmpty(stampText.Text), R.ErrorMissingStampText))
                    return;
             if (Binder.StampType == StampType.Image)
                if (!Validate(imageFile, !string.IsNullOrEmpty(imageFile.Text), R.ErrorMissingImageFile))
                    return;
             if (Binder.StampType == StampType.PDF)
             {
                 if (!Validate(pageIndex, !string.IsNullOrEmpty(pageIndex.Text), R.ErrorMissingPageIndex))
                     return;
                 if (!Validate(pdfFile, !string.IsNullOrEmpty(pdfFile.Text), R.ErrorMissingPdfFile))
                     return;
             }
             // Font size matters only for text stamps, while width and height are required only
             // for image stamps.
             if (Binder.StampType == StampType.Text)
				 if (!Validate(txtSize, !string.IsNullOrEmpty(txtSize.Text),  R.ErrorMissingTxtSize))
					return;
            if (Binder.StampType == StampType.Image)
            {
				if (!Validate(txtWidth, !string.IsNullOrEmpty(txtWidth.Text),  R.ErrorMissingTxtWidth))
					return;
				if (!Validate(txtHeight, !string.IsNullOrEmpty(txtHeight.Text),  R.ErrorMissingTxtHeight))
					return;
            }
			// Rotation, top and left apply to every stamp type and are checked last regardless of
			// StampType.
			if (!Validate(txtRotation, !string.IsNullOrEmpty(txtRotation.Text),  R.ErrorMissingTxtRotation))
				return;
            if (!Validate(txtTop, !string.IsNullOrEmpty(txtTop.Text), R.ErrorMissingTxtTop))
                return;
            if (!Validate(txtLeft, !string.IsNullOrEmpty(txtLeft.Text),  R.ErrorMissingTxtLeft))
				return;
            args.IsValid = true;
        }

        private void StampEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void StampEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            this.Binder = args.Binder as StampBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }

        /// <summary>
        /// Backing store for the font list; created once per editor and refilled in place by
        /// LoadSystemFonts so the bound combo keeps the same collection.
        /// </summary>
        ObservableCollection<FontFamily> _systemFonts =
            new ObservableCollection<FontFamily>();
        public ObservableCollection<FontFamily> SystemFonts
        {
            get { return _systemFonts; }
        }

        public void LoadSystemFonts()
        {
            // Clearing first makes repeated calls rebuild the list instead of appending
            // duplicates.
            _systemFonts.Clear();
            // Installed font families sorted by their string form, so the drop-down lists them
            // alphabetically.
            var fonts = from f in Fonts.SystemFontFamilies
                        orderby f.ToString()
                        select f;
            foreach (FontFamily font in fonts)
                _systemFonts.Add(font);
        }

        #region Nested type: ColorUtils

        public class ColorUtils
        {
            /// <summary>
            /// Rebuilt on every read: one entry per public property of Colors, each being a named
            /// colour such as AliceBlue, in reflection order.
            /// </summary>
            public static System.Collections.Generic.List<string> SimpleColorList
            {
                get
                {
                    System.Collections.Generic.List<string> list = new System.Collections.Generic.List<string>();
                    foreach (PropertyInfo info in typeof(Colors).GetProperties())
                    {
                        list.Add(info.Name);
                    }
                    return list;
                }
            }

            public static ObservableCollection<RowColor> LoadColors()
            {
                // Each name is turned into a brush through BrushConverter; the lazy Select is
                // enumerated once when the ObservableCollection copies it.
                var colorList = SimpleColorList.Select(color => new RowColor {FillColor = ConvertToSolidColorBrush(color), ColorName = color});
                return new ObservableCollection<RowColor>(colorList);
            }

            private static SolidColorBrush ConvertToSolidColorBrush(string colorName)
            {
                var converter = new BrushConverter();
                // The `as` cast yields null if the converter returns a brush that is not a
                // SolidColorBrush.
                return converter.ConvertFromString(colorName) as SolidColorBrush;
            }
        }
        #endregion

        #region Nested type: RowColor

        /// <summary>
        /// Item type for the colour drop-downs, pairing a display brush with the colour's name.
        /// </summary>
        public class RowColor
        {
            private SolidColorBrush fillColor;
            private string colorName;

            public RowColor()
            {
                // Gives a new row a non-null brush even before FillColor is assigned.
                FillColor = new SolidColorBrush();
            }

            public SolidColorBrush FillColor
            {
                get { return fillColor; }
                set { fillColor = value; }
            }

            public string ColorName
            {
                get { return colorName; }
                set { colorName = value; }
            }
        }
        #endregion
    }
}
