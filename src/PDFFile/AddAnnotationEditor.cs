/*
 * Editor pane for adding an annotation to a PDF. The constructor wires the three activity events
 * and fills the font and color pickers. ActivityChanged installs the new binder and loads the
 * session control. ActivityValidating checks the required text boxes for the chosen annotation
 * type and stops at the first failure. ActivityChanging saves the session control before the
 * binder writes the activity parameters. ColorUtils builds the color choices by reading the
 * property names of the WPF Colors class and turning each name into a brush.
 */
namespace AutoMate.Plugins.File.UI.Activities.PDFFile
{
    using AutoMate.Plugins.File.Actions;
    using AutoMate.Plugins.File.Activities.PDFAction;
    using AutoMate.Plugins.File.Binders.PDFFile;
    using AutoMate.Plugins.UI;
    using AutoMate.Plugins.UI.WPF;
    using AutoMate.Resources.Plugins.File;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using static AutoMate.Plugins.File.UI.Activities.PDFFile.AddAnnotationEditor;
    using static AutoMate.Plugins.File.UI.Activities.PDFFile.AddAnnotationEditor.ColorUtils;

    [ActivityPresentationAttribute(Presents = typeof(AddAnnotationActivity), AutowireBinder = true)]
    public partial class AddAnnotationEditor : ActivityPropertyPane
    {
        public AddAnnotationEditor()
        {
            InitializeComponent();
            ActivityChanged += AddAnnotationEditor_ActivityChanged;
            ActivityChanging += AddAnnotationEditor_ActivityChanging;
            ActivityValidating += AddAnnotationEditor_ActivityValidating;
            // Font families are sorted by their string form so the picker lists them
            // alphabetically.
            cmbFont.ItemsSource = new ObservableCollection<FontFamily>(Fonts.SystemFontFamilies.OrderBy(f => f.ToString()));
            // Each item is a RowColor that pairs a brush with its color name, so the combo can
            // show both.
            cmbColorForeground.ItemsSource = LoadColors();
        }
        public AddAnnotationBinder Binder
        {
            // The cast throws if DataContext holds another type, and gives null when DataContext
            // is null.
            get { return (AddAnnotationBinder)DataContext; }
            set { DataContext = value; }
        }
        private void AddAnnotationEditor_ActivityValidating(object sender, ActivityValidateEventArgs args)
        {
            // IsValid starts false so that every early return below reports failure. Only reaching
            // the end sets it true.
            args.IsValid = false;
            if (!sessionCtrl.Validate(this))
                return;

            // These flags decide which fields are required. Title is required for TextBox and
            // FreeText. Width, height, size and opacity are required only for FreeText and All.
            // Content, bottom, left and page are required for every type.
            bool isTextBoxAnnotation = Binder.AnnotationType == AnnotationType.TextBoxAnnotation;
            bool isFreeTextAnnotation = Binder.AnnotationType == AnnotationType.FreeTextAnnotation;
            bool isAllAnnotation = Binder.AnnotationType == AnnotationType.All;
            if ((isTextBoxAnnotation || isFreeTextAnnotation) && !Validate(txtTitle, !string.IsNullOrEmpty(txtTitle.Text), R.ErrorMissingAnnotationTitle))
                return;
            if (!Validate(txtContent, !string.IsNullOrEmpty(txtContent.Text), R.ErrorMissingAnnotationContent))
                return;
            if (!Validate(txtBottom, !string.IsNullOrEmpty(txtBottom.Text), R.ErrorMissingTxtBottom))
                return;
            if (!Validate(txtLeft, !string.IsNullOrEmpty(txtLeft.Text), R.ErrorMissingTxtLeft))
                return;
            if ((isFreeTextAnnotation || isAllAnnotation) && !Validate(txtWidth, !string.IsNullOrEmpty(txtWidth.Text), R.ErrorMissingTxtWidthPostion))
                return;
            if ((isFreeTextAnnotation || isAllAnnotation) && !Validate(txtHeight, !string.IsNullOrEmpty(txtHeight.Text), R.ErrorMissingTxtHeightPosition))
                return;
            // Size and opacity use IsNullOrWhiteSpace, so a field of only spaces fails here. The
            // other fields accept it.
            if ((isFreeTextAnnotation || isAllAnnotation) && !Validate(txtSize, !string.IsNullOrWhiteSpace(txtSize.Text), R.ErrorMissingTxtSize))
                return;
            if ((isFreeTextAnnotation || isAllAnnotation) && !Validate(txtOpacity, !string.IsNullOrWhiteSpace(txtOpacity.Text), R.ErrorMissingAnnotationOpacity))
                return;

            if (!Validate(txtPage, !string.IsNullOrEmpty(txtPage.Text), R.ErrorMissingPageNo))
                return;

            args.IsValid = true;
        }
        private void AddAnnotationEditor_ActivityChanging(object sender, ActivityChangingEventArgs args)
        {
            // The session control is saved before the binder writes parameters.
            sessionCtrl.Save();
            Binder.Save(args.Parameters, this);
        }

        private void AddAnnotationEditor_ActivityChanged(object sender, ActivityChangedEventArgs args)
        {
            // If the event carries a binder of another type, `as` yields null.
            Binder = args.Binder as AddAnnotationBinder;
            sessionCtrl.Load();
            // The general section is expanded each time an activity is loaded.
            expGeneral.IsExpanded = true;
        }
        /// <summary>
        /// RowColor is a row of the foreground color combo. FillColor starts as a new default brush
        /// until it is assigned.
        /// </summary>
        public class RowColor
        {
            public RowColor()
            {
                this.FillColor = new SolidColorBrush();
            }
            public SolidColorBrush FillColor {  get; set; }
            public string ColorName {  get; set; }
        }
        public class ColorUtils
        {
            public static List<string> SimpleColorList
            {
                get
                {
                    // Returns the names of every public property on Colors, such as "Red". The
                    // list is rebuilt by reflection on each access, and GetProperties does not
                    // guarantee its order.
                    return typeof(Colors).GetProperties().Select(pi => pi.Name).ToList();
                }
            }

            public static ObservableCollection<RowColor> LoadColors()
            {
                // The Select is lazy. It runs when the ObservableCollection constructor copies the
                // items.
                IEnumerable<RowColor> colors = SimpleColorList.Select(color =>
                new RowColor()
                {
                    FillColor = ConvertToSolidColorBrush(color),
                    ColorName = color
                });
                return new ObservableCollection<RowColor>(colors);
            }

            private static SolidColorBrush ConvertToSolidColorBrush(string colorName)
            {
                try
                {
                    // BrushConverter parses a color name such as "Red". Any exception during
                    // parsing falls back to a black brush.
                    return new BrushConverter().ConvertFromString(colorName) as SolidColorBrush;
                }
                catch (Exception)
                {
                    return new SolidColorBrush(Colors.Black);
                }
            }
        }
    }
}
