using AutoMate.Plugins.File.Actions;

namespace AutoMate.Plugins.File.Binders.Compression
{
    public class CompressBinder : ActivityBinder
    {
        public string Password { get; set; }
    }

    public class DecompressBinder : ActivityBinder
    {
        public string Password { get; set; }
    }

    public class VerifyBinder : ActivityBinder
    {
        public string Password { get; set; }

        public CompressionType CompressionType { get; set; }

        /// <summary>Whether the chosen compression type takes a password.</summary>
        public bool ipassword
        {
            get { return CompressionType == CompressionType.Zip || CompressionType == CompressionType.SevenZip; }
        }
    }
}
