using System.Runtime.InteropServices;
using AutoMate.Plugins.UI;
using AutoMate.Plugins.UI.WPF;

namespace AutoMate.Plugins.File.UI
{
    /// <summary>
    ///     Defines the user interface for the File plugin
    /// </summary>
    [Guid("1ED2F89C-BAB6-48DA-AE97-19EA629524B3"), ClassInterface(ClassInterfaceType.AutoDual),
    PluginAttribute(DefinedBy = typeof (AutoMate.Plugins.File.FilePlugin)), PluginPresentation(Ui = typeof (WpfUi))]
    public class FilePluginPresentation : AmPresentation
    {
    }
}
