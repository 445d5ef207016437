using System.Drawing;

using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.UI;
using AutoMate.Resources.Plugins.File;

namespace AutoMate.Plugins.File.UI.Actions
{
    /// <summary>
    /// Defines a presentation for the CompressionAction action.
    /// </summary>
	[ActionPresentation(Presents = typeof(CompressionAction))]
    public class CompressionPresentation : ActionPresentation
    {
        /// <summary>
        /// Gets the default width for the presentation window used to present the action's properties pane.
        /// </summary>
        public override int DefaultWindowWidth
        {
			// Fixed width in pixels used when the properties window first opens; the compression
			// pane has more rows than the default size fits.
			get { return 705; }
        }

        /// <summary>
        /// Gets the default height for the presentation window used to present the action's properties pane.
        /// </summary>
        public override int DefaultWindowHeight 
        {
			// Fixed height paired with the width above.
			get { return 550; }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon16
        {
            get
            {
                // All four icon sizes come from the same ActionCompression resource so the action
                // looks the same in every list and tree view.
                return IconHelper.GetSize16(R.ActionCompression);
            }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon32
        {
            get
            {
                return IconHelper.GetSize32(R.ActionCompression);
            }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon48
        {
            get
            {
                return IconHelper.GetSize48(R.ActionCompression);
            }
        }

        /// <summary>
        /// Gets the action icon that appears in lists and treeviews.
        /// </summary>
        public override Icon ActionIcon64
        {
            get
            {
                return IconHelper.GetSize64(R.ActionCompression);
            }
        }
    }
}
