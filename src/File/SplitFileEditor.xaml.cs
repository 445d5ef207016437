/*
 * Supplies the editor for a split-file activity and validates its settings before they are
 * accepted. Validation needs a source file and a destination folder. When the piece size is
 * OtherSize, it also needs a custom size that comes to at least 4000 bytes with the chosen unit;
 * IsMinimumLegit works this out from the text box and the unit combo.
 */
using System.Windows;
using AutoMate.Plugins.File.Binders.File;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;
using AutoMate.Plugins.File.Activities.File;

namespace AutoMate.Plugins.File.UI.Activities.File {
    [ActivityPresentation(Presents = typeof(SplitFileActivity), AutowireBinder = true)]
    public partial class SplitFileEditor {

        public SplitFileEditor() {
            InitializeComponent();
            ActivityChanged += new ActivityChangedEventHandler(SplitFileEditor_ActivityChanged);
            ActivityChanging += new ActivityChangingEventHandler(SplitFileEditor_ActivityChanging);
            ActivityValidating += new ActivityValidateEventHandler(SplitFileEditor_ActivityValidating);
        }

        public SplitFileBinder Binder {
            get { return DataContext as SplitFileBinder; }
            set { DataContext = value; }
        }

        void SplitFileEditor_ActivityValidating(object sender, ActivityValidateEventArgs args) {
            args.IsValid = false;
            if (!Validate(txtFileToSplit, !string.IsNullOrEmpty(txtFileToSplit.Text), R.ErrorSplitFileMissingFile)) return;
            if (!Validate(txtSplitFolder, !string.IsNullOrEmpty(txtSplitFolder.Text), R.ErrorSplitFileMissingDestFolder)) return;
            // The selected index is cast straight to the enum, so the combo's items must keep the
            // enum's member order.
            var sizeType = (FileSplitPieceSizeType)cmbSplitPieceSize.SelectedIndex;
            if (sizeType == FileSplitPieceSizeType.OtherSize) {
                if (!Validate(txtOtherSplitSize, !string.IsNullOrEmpty(txtOtherSplitSize.Text), R.ErrorSplitFileMissingOtherSplitSize)) return;
                // The emptiness check runs first, so this range check only sees a non-empty entry,
                // though that entry may still be non-numeric.
                if (!Validate(txtOtherSplitSize, IsMinimumLegit(txtOtherSplitSize.Text), R.InfoFilePieceSize)) return;
            }
            args.IsValid = true;
        }
        private bool IsMinimumLegit(string size) {
            double sizeInBytes = 0.0;
            try {
                // Units use decimal multipliers: 4 with KiloBytes gives 4 × 1000 = 4000 and
                // passes, while 3.9 gives 3900 and fails.
                switch((ByteType)cmbByteType.SelectedValue){
                    case ByteType.Bytes:
                        sizeInBytes = System.Convert.ToDouble(txtOtherSplitSize.Text);
                        break;
                    case ByteType.KiloBytes:
                        sizeInBytes = System.Convert.ToDouble(txtOtherSplitSize.Text) * 1000;
                        break;
                    case ByteType.MegaBytes:
                        sizeInBytes = System.Convert.ToDouble(txtOtherSplitSize.Text) * 1000000;
                        break;
                    case ByteType.GigaBytes:
                        sizeInBytes = System.Convert.ToDouble(txtOtherSplitSize.Text) * 1000000000;
                        break;
                }
            } catch { }
            if (sizeInBytes < 4000) return false;
            else return true;
        }

        void SplitFileEditor_ActivityChanging(object sender, ActivityChangingEventArgs args) {
        }

        void SplitFileEditor_ActivityChanged(object sender, ActivityChangedEventArgs args) {
            expGeneral.IsExpanded = true;
        }
    }
}
