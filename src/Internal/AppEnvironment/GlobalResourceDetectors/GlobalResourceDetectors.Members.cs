using System;
using System.IO;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment.GlobalResourceDetectors
{
    internal abstract partial class GlobalResourceDetectorBase
    {
        /// <summary>
        /// Finds the global resource folder named <paramref name="name" /> under the installation root (null if there is none).
        /// </summary>
        public override IDirectoryAccess FindGlobalResourceByName(string name)
        {
            foreach (DirectoryInfo directory in GetGlobalResourcesInstallationRoot().EnumerateDirectories())
            {
                if (DirectoryNameComparer.Equals(directory.Name, name))
                {
                    return new DirectoryAccess(directory);
                }
            }

            return null;
        }
    }

    internal sealed partial class LinuxGlobalResourceDetector
    {
        #region Fields
        private readonly string installationRoot;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="LinuxGlobalResourceDetector" /> class for the installation root; names are case-sensitive.
        /// </summary>
        internal LinuxGlobalResourceDetector(string installationRoot)
        {
            this.installationRoot = installationRoot;
            directoryNameComparer = StringComparer.Ordinal;
        }
        #endregion Constructors

        /// <summary>
        /// Gets the installation root, in which the global resources are searched.
        /// </summary>
        protected override DirectoryInfo GetGlobalResourcesInstallationRoot()
        {
            return new DirectoryInfo(installationRoot);
        }
    }

    internal sealed partial class WindowsGlobalResourceDetector
    {
        #region Fields
        private readonly string installationRoot;
        #endregion Fields

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="WindowsGlobalResourceDetector" /> class for the installation root; names ignore case.
        /// </summary>
        internal WindowsGlobalResourceDetector(string installationRoot)
        {
            this.installationRoot = installationRoot;
            directoryNameComparer = StringComparer.OrdinalIgnoreCase;
        }
        #endregion Constructors

        /// <summary>
        /// Gets the installation root, in which the global resources are searched.
        /// </summary>
        protected override DirectoryInfo GetGlobalResourcesInstallationRoot()
        {
            return new DirectoryInfo(installationRoot);
        }
    }
}
