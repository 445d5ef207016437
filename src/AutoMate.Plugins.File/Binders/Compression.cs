using System.ComponentModel;
using AutoMate.Plugins.File.Actions;

namespace AutoMate.Plugins.File.Binders.Compression
{
    /// <summary>
    /// Tells of a change to Volume only: the level's slider and text box both bind it, and each
    /// follows the other through it.
    /// </summary>
    public class CompressBinder : ActivityBinder, INotifyPropertyChanged
    {
        private int volume;

        public event PropertyChangedEventHandler PropertyChanged;

        public string Password { get; set; }

        public string Files { get; set; }

        public string Destination { get; set; }

        public CompressionType CompressionType { get; set; }

        /// <summary>The compression level.</summary>
        public int Volume
        {
            get { return volume; }
            set
            {
                volume = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Volume)));
            }
        }

        /// <summary>Whether the archive takes a password (the Password check box).</summary>
        public bool UsePassword { get; set; }

        public bool IfNewerThan { get; set; }

        public bool IfOlderThan { get; set; }

        public bool OverwriteIfExist { get; set; }
    }

    public class DecompressBinder : ActivityBinder
    {
        public string Password { get; set; }

        public string ArchiveFile { get; set; }

        public string Destination { get; set; }

        public CompressionType CompressionType { get; set; }

        public bool OverwriteIfExist { get; set; }

        public bool IncludeSubFolders { get; set; }
    }

    public class VerifyBinder : ActivityBinder
    {
        public string Password { get; set; }

        public string ArchiveFile { get; set; }

        public CompressionType CompressionType { get; set; }

        /// <summary>Whether the chosen compression type takes a password.</summary>
        public bool TakesPassword
        {
            get { return CompressionType == CompressionType.Zip || CompressionType == CompressionType.SevenZip; }
        }

        public string ResultVariable { get; set; }

        public string Dataset { get; set; }
    }
}
