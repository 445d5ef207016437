/*
 * Supplies the icons and default property-pane size that the UI shows for FileAction, which the
 * ActionPresentation attribute ties to this class. Each icon property passes the same
 * ActionFileSystem resource to a different IconHelper size method.
 */
using System.Drawing;
using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.UI;
using R = AutoMate.Resources.Plugins.File.R;

namespace AutoMate.Plugins.File.UI.Actions
{
    [ActionPresentationAttribute(Presents = typeof (FileAction))]
    public class FilePresentation : ActionPresentation
    {
        /// <summary>
        /// The 16, 32, 48 and 64 sizes all read R.ActionFileSystem, so replacing that resource
        /// changes all four icons.
        /// </summary>
        public override Icon ActionIcon16
        {
            get { return IconHelper.GetSize16(R.ActionFileSystem); }
        }

        public override Icon ActionIcon32
        {
            get { return IconHelper.GetSize32(R.ActionFileSystem); }
        }

        public override Icon ActionIcon48
        {
            get { return IconHelper.GetSize48(R.ActionFileSystem); }
        }

        public override Icon ActionIcon64
        {
            get { return IconHelper.GetSize64(R.ActionFileSystem); }
        }

        /// <summary>
        ///     Sets the default width for the property pane
        /// </summary>
        public override int DefaultWindowWidth
        {
            get { return 705; }
        }

        /// <summary>
        ///     Sets the default height for the property pane
        /// </summary>
        public override int DefaultWindowHeight
        {
            get { return 550; }
        }
    }
}
