using torneTec.Common.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;
using System;

namespace torneTec.Veos.Components.ApplicationCoreServices.Internal.AppEnvironment
{
    /// <summary>
    /// Implementation of the <see cref="IApplicationEnvironment" /> interface.
    /// </summary>
    internal sealed class ApplicationEnvironment : IApplicationEnvironment
    {
        #region Fields

        private readonly IConfiguration configuration;

        private readonly IApplicationInformation applicationInformation;

        private readonly bool isMultiInstanceProcess;

        private readonly IApplicationRootDirectory applicationRootDirectory;

        private TemporaryDirectory temporaryDirectory;

        private ISystemDirectoryAccess userDocumentsDirectory;

        private ISystemDirectoryAccess userSettingsDirectory;

        private IGlobalUserSettingsDirectoryAccess globalUserSettingsDirectory;

        private readonly System.Lazy<IEnvironmentAccessor3> lazyEnvironmentAccessor;

        private readonly ApplicationCoreServicesParameters parameters;

        private readonly string applicationVendor;

        private IDirectoryAccess logDirectory;
        #endregion Fields

        #region Properties
        /// <summary>
        /// Gets the log directory
        /// </summary>
        public IDirectoryAccess LogDirectory
        {
            get { return logDirectory; }
            private set { logDirectory = value; }
        }

        /// <summary>
        /// Gets the vendors short name
        /// </summary>
        public string ApplicationVendor => applicationVendor;

        /// <summary>
        /// Gets the User Settings directory of the application.
        /// </summary>
        public ISystemDirectoryAccess UserSettingsDirectory
        {
            get { return userSettingsDirectory; }
            private set { userSettingsDirectory = value; }
        }

        /// <summary>
        /// Gets the product version
        /// </summary>
        public Version ProductVersion { get; }

        /// <summary>
        /// Gets the application root directory
        /// </summary>
        public IApplicationRootDirectory ApplicationRootDirectory => applicationRootDirectory;

        /// <summary>
        /// Gets the Documents directory of the application.
        /// </summary>
        public ISystemDirectoryAccess UserDocumentsDirectory
        {
            get { return userDocumentsDirectory; }
            private set { userDocumentsDirectory = value; }
        }

        public ITemporaryDirectoryAccess TemporaryDirectory
        {
            get { return temporaryDirectory; }
        }

        /// <summary>
        /// Gets the global User Settings directory of the application.
        /// </summary>
        public IGlobalUserSettingsDirectoryAccess GlobalUserSettingsDirectory
        {
            get { return globalUserSettingsDirectory; }
            private set { globalUserSettingsDirectory = value; }
        }
        #endregion Properties
    }
}
