using System.IO;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    /// <summary>
    /// Base implementation of the <see cref="IDirectoryAccess" /> interface
    /// </summary>
    internal class SystemDirectory : IDirectoryAccess, ISystemDirectoryAccess, IFileSystemAccess
    {
        #region Fields

        private readonly DirectoryAccess directoryAccess;

        private readonly string originalPath;

        private readonly string directoryName;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Gets the full path with volume delimiter and directory separator characters.
        /// </summary>
        public string FullPath { get; }

        /// <summary>
        /// Gets a boolean value indicating whether the current <see cref="IDirectoryAccess" /> instance is the root directory of a hierarchy.
        /// </summary>
        public bool IsRoot { get; }

        /// <summary>
        /// Gets a value indicating whether the current object is accessible.
        /// </summary>
        public bool IsAccessible => directoryAccess is not null;

        /// <summary>
        /// Gets the parent path for the current <see cref="IDirectoryAccess" /> instance.
        /// </summary>
        public IDirectoryAccess Parent { get; }

        /// <summary>
        /// Gets a value indicating whether a directory exists.
        /// </summary>
        public bool Exists { get; }

        /// <summary>
        /// Gets the directory name
        /// </summary>
        public string Name { get; }
        /// <inheritdoc cref="IDirectoryAccess.IsReadOnly"/>
        public bool IsReadOnly { get; set; }
        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemDirectory" /> class for the folder <paramref name="directoryName" /> in the
        /// system directory <paramref name="originalPath" />; the folder is created where the system directory is there (not empty).
        /// </summary>
        internal SystemDirectory(string originalPath, string directoryName)
        {
            this.originalPath = originalPath;
            this.directoryName = directoryName;
            FullPath = Path.Combine(originalPath, directoryName);
            Name = Path.GetFileName(FullPath);
            if (originalPath.Length != 0)
            {
                directoryAccess = new DirectoryAccess(Directory.CreateDirectory(FullPath));
                IsRoot = directoryAccess.IsRoot;
                Parent = directoryAccess.Parent;
                Exists = directoryAccess.Exists;
            }
        }

        #endregion Constructors
    }
}
