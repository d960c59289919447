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
    }
}
