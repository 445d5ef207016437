using System.Drawing;

using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Actions
{
    /// <summary>
    /// Defines a presentation for the PDFFile action.
    /// </summary>
	[ActionPresentation(Presents = typeof(PDFFile))]
    public class PDFPresentation : ActionPresentation
    {
        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon16
        {
            // PDFPresentation overrides only the icons, so the window size comes from the
            // ActionPresentation defaults.
            get { return IconHelper.GetSize16(R.ActionPDF); }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon32
        {
            // Each size getter reads the same ActionPDF resource; changing the resource changes
            // every size at once.
            get { return IconHelper.GetSize32(R.ActionPDF); }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionPDF); }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionPDF); }
        }
    }
}
