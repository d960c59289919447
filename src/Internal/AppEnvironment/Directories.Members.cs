using System.IO;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    internal partial class ApplicationRootDirectory
    {
        #region Fields

        private readonly IDirectoryAccess simulatorExtensions;

        private readonly IDirectoryAccess demoFiles;

        private readonly IDirectoryAccess simulator;

        private readonly IDirectoryAccess x64;

        private readonly IDirectoryAccess messages;

        private readonly IDirectoryAccess x86;

        private readonly IBuildDirectoryAccess build;

        private readonly IConfigDirectoryAccess config;

        private readonly IDirectoryAccess tools;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationRootDirectory" /> class with the folders of the installation root <paramref name="directory" />.
        /// </summary>
        internal ApplicationRootDirectory(DirectoryInfo directory) : base(directory)
        {
            simulatorExtensions = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "SimulatorExtensions")));
            demoFiles = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Demos")));
            simulator = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Simulator")));
            x64 = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "x64")));
            messages = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Messages")));
            x86 = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "x86")));
            build = new BuildDirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Build")));
            config = new ConfigDirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Config")));
            tools = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Tools")));
        }

        #endregion Constructors
    }

    internal partial class GlobalUserSettingsDirectory
    {
        #region Fields

        private readonly IDirectoryAccess targetCode;

        private readonly IDirectoryAccess demoFiles;

        private readonly IDirectoryAccess decryptedDemoFiles;

        private readonly IDirectoryAccess utilities;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="GlobalUserSettingsDirectory" /> class with the folders of <paramref name="directory" />.
        /// </summary>
        internal GlobalUserSettingsDirectory(DirectoryInfo directory) : base(directory)
        {
            targetCode = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "TargetCode")));
            demoFiles = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Demos")));
            decryptedDemoFiles = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "DecryptedDemos")));
            utilities = new DirectoryAccess(new DirectoryInfo(Path.Combine(directory.FullName, "Utilities")));
        }

        #endregion Constructors
    }

    internal partial class ConfigDirectoryAccess
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigDirectoryAccess" /> class for the <paramref name="directory" />.
        /// </summary>
        internal ConfigDirectoryAccess(DirectoryInfo directory) : base(directory)
        {
        }

        #endregion Constructors
    }

    /// <summary>
    /// Implementation of the <see cref="IBuildDirectoryAccess" /> interface.
    /// </summary>
    internal class BuildDirectoryAccess : DirectoryAccess, IBuildDirectoryAccess
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="BuildDirectoryAccess" /> class for the <paramref name="directory" />.
        /// </summary>
        internal BuildDirectoryAccess(DirectoryInfo directory) : base(directory)
        {
        }

        #endregion Constructors
    }
}
