using AutoMate.Plugins.File.Actions;
using AutoMate.Plugins.File.Binders.Compression;

namespace AutoMate.Plugins.File.Activities.Compression
{
    // The compression steps, each with the binder of its parameters.
    public class CompressActivity : Activity<CompressionAction, CompressBinder> { }

    public class DecompressActivity : Activity<CompressionAction, DecompressBinder> { }

    public class VerifyActivity : Activity<CompressionAction, VerifyBinder> { }
}
