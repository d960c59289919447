using System;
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

        internal ApplicationRootDirectory(DirectoryInfo directory) : base(directory)
        {
            throw new NotImplementedException(); // issue 5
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

        internal GlobalUserSettingsDirectory(DirectoryInfo directory) : base(directory)
        {
            throw new NotImplementedException(); // issue 5
        }

        #endregion Constructors
    }

    internal partial class ConfigDirectoryAccess
    {
        #region Constructors

        internal ConfigDirectoryAccess(DirectoryInfo directory) : base(directory)
        {
        }

        #endregion Constructors
    }
}
