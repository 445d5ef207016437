/*
 * Property pane for the PDF replace-text activity. Besides the usual cycle of binding a
 * ReplaceTextBinder on ActivityChanged, checking required fields on ActivityValidating and saving
 * on ActivityChanging, it fills a font drop-down with the installed font families and two colour
 * drop-downs with every named WPF colour. The font and colour lists are built in the constructor,
 * not on each activity change.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Activities.PDFAction;
using AutoMate.Plugins.File.Binders.PDFFile;
using AutoMate.Plugins.File.UI.Controls;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    [ActivityPresentation(Presents = typeof(ReplaceTextActivity), AutowireBinder=true)]
    
    public partial class ReplaceTextEditor : ActivityPropertyPane
    {
        /// <summary>
        /// Backing list for SystemFonts; it is the same instance bound to cmbFont, so
        /// LoadSystemFonts refills it in place rather than replacing it.
        /// </summary>
        private ObservableCollection<FontFamily> _systemFonts = new ObservableCollection<FontFamily>();
        /// <summary>
        /// One entry of a colour drop-down: the brush that paints the swatch and the colour's name.
        /// </summary>
        public class RowColor     
        {
            public RowColor()      
            {
                FillColor = new SolidColorBrush();
            }
            public SolidColorBrush FillColor { get; set; }
            public string ColorName { get; set; }
        }
        public class ColorUtils
        {
            /// <summary>
            /// Names of the public properties of System.Windows.Media.Colors, one per predefined
            /// colour such as AliceBlue; the list is rebuilt by reflection on each read.
            /// </summary>
            public static List<string> SimpleColorList
            {
                get
                {
                    List<string> colorList = new List<string>();

                    PropertyInfo[] properties = typeof(Colors).GetProperties();
                    foreach (PropertyInfo prop in properties)
                    {
                        colorList.Add(prop.Name);
                    }
                    return colorList;
                }
            }

            public static ObservableCollection<RowColor> LoadColors()
            {
                // Each name is turned into a brush by BrushConverter, so "Red" becomes a
                // SolidColorBrush of that colour; the query runs once, when it is copied into the
                // collection.
                var rows = from color in SimpleColorList
                           select new RowColor
                           {
                               FillColor = ConvertToSolidColorBrush(color),
                               ColorName = color
                           };
                return new ObservableCollection<RowColor>(rows);
            }

            private static SolidColorBrush ConvertToSolidColorBrush(string colorName)
            {
                BrushConverter bc = new BrushConverter();
                return bc.ConvertFromString(colorName) as SolidColorBrush;
            }
        }
        

        public ReplaceTextEditor()
        {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(ReplaceTextEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(ReplaceTextEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(ReplaceTextEditor_ActivityValidating);

            // Fonts are loaded before cmbFont is bound, though the observable collection would
            // also update the box if it were filled later.
            LoadSystemFonts();
            cmbFont.ItemsSource = SystemFonts;
            // LoadColors is called once per combo box, so the foreground and background lists hold
            // separate RowColor objects.
            cmbColorForground.ItemsSource = ColorUtils.LoadColors();
            cmbColorBackground.ItemsSource = ColorUtils.LoadColors();
        }

        public ReplaceTextBinder Binder
        {
        get { 
        return (ReplaceTextBinder)DataContext; 
            }
            set { 
            DataContext = value; 
            }
        }

        void ReplaceTextEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            args.IsValid = false;

            if (!sessionCtrl.Validate(this))
                return;
            // The search text and the replacement text are always required; the page number is
            // required only when PageType is Specific.
            if (!Validate(searchText, !string.IsNullOrEmpty(searchText.Text), R.ErrorMissingSearchText))
                return;
            if (!Validate(txtReplaceText, !string.IsNullOrEmpty(txtReplaceText.Text), R.ErrorMissingPDFDataset))
                return;
            if (Binder.PageType == AutoMate.Plugins.File.Actions.PageType.Specific)
            {
            if (!Validate(pageNo, !string.IsNullOrEmpty(pageNo.Text), R.ErrorMissingPageNo))
                return;
            }

            args.IsValid = true;
        }

        void ReplaceTextEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this); 
        }

        void ReplaceTextEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            Binder = args.Binder as ReplaceTextBinder;
            sessionCtrl.Load();
            expGeneral.IsExpanded = true;
        }

        public ObservableCollection<FontFamily> SystemFonts
        {
            get
            {
                return _systemFonts;
            }
        }
        public void LoadSystemFonts()
        {
            _systemFonts.Clear();
            // Families are sorted by their string form, so the drop-down lists them
            // alphabetically.
            var fonts = from f in Fonts.SystemFontFamilies
                        orderby f.ToString()
                        select f;
            foreach (FontFamily family in fonts) _systemFonts.Add(family);
        }

        
    }



}
