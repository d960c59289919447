// Stands in for torneTec.Veos.Libraries.VeosCore.FileSystem (the maker's file system library): access to a real directory.
using System.IO;

namespace torneTec.Veos.Libraries.VeosCore.FileSystem
{
    /// <summary>Something in the file system.</summary>
    public interface IFileSystemAccess
    {
        /// <summary>Gets a value indicating whether the current object is accessible.</summary>
        bool IsAccessible { get; }
    }

    /// <summary>Access to a directory.</summary>
    public interface IDirectoryAccess
    {
        /// <summary>Gets the full path.</summary>
        string FullPath { get; }

        /// <summary>Gets a value indicating whether the directory is the root of a hierarchy.</summary>
        bool IsRoot { get; }

        /// <summary>Gets the parent directory.</summary>
        IDirectoryAccess Parent { get; }

        /// <summary>Gets a value indicating whether the directory exists.</summary>
        bool Exists { get; }

        /// <summary>Gets the directory name.</summary>
        string Name { get; }

        /// <summary>Gets or sets a value indicating whether the directory is read-only.</summary>
        bool IsReadOnly { get; set; }
    }

    /// <summary>Access to a real directory.</summary>
    public class DirectoryAccess : IDirectoryAccess, IFileSystemAccess
    {
        private readonly DirectoryInfo directory;

        /// <summary>Creates the access to <paramref name="directory" />.</summary>
        public DirectoryAccess(DirectoryInfo directory)
        {
            this.directory = directory;
        }

        /// <inheritdoc />
        public string FullPath => directory.FullName;

        /// <inheritdoc />
        public bool IsRoot => directory.Parent == null;

        /// <inheritdoc />
        public IDirectoryAccess Parent => directory.Parent == null ? null : new DirectoryAccess(directory.Parent);

        /// <inheritdoc />
        public bool Exists => Directory.Exists(directory.FullName);

        /// <inheritdoc />
        public string Name => directory.Name;

        /// <inheritdoc />
        public bool IsAccessible => Exists;

        /// <inheritdoc />
        public bool IsReadOnly
        {
            get { return (File.GetAttributes(directory.FullName) & FileAttributes.ReadOnly) != 0; }
            set { File.SetAttributes(directory.FullName, value ? File.GetAttributes(directory.FullName) | FileAttributes.ReadOnly : File.GetAttributes(directory.FullName) & ~FileAttributes.ReadOnly); }
        }
    }
}
