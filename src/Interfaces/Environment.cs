using System;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Environment
{
    /// <summary>
    /// Defines the environment of the application: its directories.
    /// </summary>
    public interface IApplicationEnvironment
    {
        /// <summary>
        /// Gets the log directory
        /// </summary>
        IDirectoryAccess LogDirectory { get; }

        /// <summary>
        /// Gets the vendors short name
        /// </summary>
        string ApplicationVendor { get; }

        /// <summary>
        /// Gets the User Settings directory of the application.
        /// </summary>
        ISystemDirectoryAccess UserSettingsDirectory { get; }

        /// <summary>
        /// Gets the product version
        /// </summary>
        Version ProductVersion { get; }

        /// <summary>
        /// Gets the application root directory
        /// </summary>
        IApplicationRootDirectory ApplicationRootDirectory { get; }

        /// <summary>
        /// Gets the Documents directory of the application.
        /// </summary>
        ISystemDirectoryAccess UserDocumentsDirectory { get; }

        /// <summary>
        /// Gets the temporary directory of the application.
        /// </summary>
        ITemporaryDirectoryAccess TemporaryDirectory { get; }

        /// <summary>
        /// Gets the global User Settings directory of the application.
        /// </summary>
        IGlobalUserSettingsDirectoryAccess GlobalUserSettingsDirectory { get; }
    }

    /// <summary>
    /// Defines the access to a directory of the operating system.
    /// </summary>
    public interface ISystemDirectoryAccess : IDirectoryAccess
    {
    }

    /// <summary>
    /// Defines the access to the temporary directory.
    /// </summary>
    public interface ITemporaryDirectoryAccess : IDirectoryAccess
    {
    }

    /// <summary>
    /// Defines the access to the configuration directory.
    /// </summary>
    public interface IConfigDirectoryAccess : IDirectoryAccess
    {
    }

    /// <summary>
    /// Defines the access to the build directory.
    /// </summary>
    public interface IBuildDirectoryAccess : IDirectoryAccess
    {
    }

    /// <summary>
    /// Defines the access to the application root directory and its folders.
    /// </summary>
    public interface IApplicationRootDirectory : IDirectoryAccess
    {
        /// <summary>
        /// Gets the simulator extensions folder.
        /// </summary>
        IDirectoryAccess SimulatorExtensionsFolder { get; }

        /// <summary>
        /// Gets the demo files folder.
        /// </summary>
        IDirectoryAccess DemoFilesFolder { get; }

        /// <summary>
        /// Gets the simulator folder.
        /// </summary>
        IDirectoryAccess SimulatorFolder { get; }

        /// <summary>
        /// Gets the folder of the x64 binary files.
        /// </summary>
        IDirectoryAccess X64BinaryFilesFolder { get; }

        /// <summary>
        /// Gets the messages folder.
        /// </summary>
        IDirectoryAccess MessagesFolder { get; }

        /// <summary>
        /// Gets the folder of the x86 binary files.
        /// </summary>
        IDirectoryAccess X86BinaryFilesFolder { get; }

        /// <summary>
        /// Gets the build folder.
        /// </summary>
        IBuildDirectoryAccess BuildFolder { get; }

        /// <summary>
        /// Gets the configuration folder.
        /// </summary>
        IConfigDirectoryAccess ConfigFolder { get; }

        /// <summary>
        /// Gets the tools folder.
        /// </summary>
        IDirectoryAccess ToolsFolder { get; }
    }

    /// <summary>
    /// Defines the access to the global user settings directory and its folders.
    /// </summary>
    public interface IGlobalUserSettingsDirectoryAccess : IDirectoryAccess
    {
        /// <summary>
        /// Gets the folder of the decrypted target code.
        /// </summary>
        IDirectoryAccess DecryptedTargetCode { get; }

        /// <summary>
        /// Gets the folder of the utility demos.
        /// </summary>
        IDirectoryAccess UtilityDemos { get; }

        /// <summary>
        /// Gets the folder of the decrypted demos.
        /// </summary>
        IDirectoryAccess DecryptedDemos { get; }

        /// <summary>
        /// Gets the utilities folder.
        /// </summary>
        IDirectoryAccess Utilities { get; }
    }
}
