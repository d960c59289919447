/*
 * Gives read-only access to the subfolders of the application root directory, with each property
 * returning a stored directory-access object for one folder. The build and config folders come
 * back as their own richer interfaces rather than the plain directory interface.
 */
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal partial class ApplicationRootDirectory : DirectoryAccess, IApplicationRootDirectory
    {
        public IDirectoryAccess SimulatorExtensionsFolder => simulatorExtensions;

        public IDirectoryAccess DemoFilesFolder => demoFiles;

        public IDirectoryAccess SimulatorFolder => simulator;

        public IDirectoryAccess X64BinaryFilesFolder => x64;

        public IDirectoryAccess MessagesFolder => messages;

        public IDirectoryAccess X86BinaryFilesFolder => x86;

        /// <summary>
        /// Typed as IBuildDirectoryAccess rather than IDirectoryAccess, so callers reach the build
        /// folder's own members without a cast.
        /// </summary>
        public IBuildDirectoryAccess BuildFolder => build;

        public IConfigDirectoryAccess ConfigFolder => config;

        public IDirectoryAccess ToolsFolder => tools;
    }
}
