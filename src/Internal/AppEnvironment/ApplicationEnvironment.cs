using torneTec.Common.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;
using torneTec.Veos.Libraries.VeosCore.FileSystem;
using System;
using System.IO;
using torneTec.Veos.Components.Foundation.Logging;
using torneTec.Veos.Libraries.VeosCore.SessionManager;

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

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="ApplicationEnvironment" /> class: the root directory of the installation that
        /// the restricted session manager of the <paramref name="parameters" /> describes, the temporary directory (one per process
        /// if <paramref name="isMultiInstanceProcess" />), the user and global user directories of the product and the log directory.
        /// </summary>
        internal ApplicationEnvironment(ApplicationCoreServicesParameters parameters, IConfiguration configuration, IApplicationInformation applicationInformation, System.Lazy<IEnvironmentAccessor3> lazyEnvironmentAccessor, bool isMultiInstanceProcess)
        {
            IProduct product = configuration.CurrentProduct;
            this.parameters = parameters;
            this.configuration = configuration;
            this.applicationInformation = applicationInformation;
            this.lazyEnvironmentAccessor = lazyEnvironmentAccessor;
            this.isMultiInstanceProcess = isMultiInstanceProcess;
            applicationVendor = applicationInformation.GetVendorsShortName();
            ProductVersion = new Version((int)product.MajorVersion, (int)product.MinorVersion, (int)product.MaintenanceVersion, (int)product.BuildVersion);
            RestrictedVeosSessionManager sessionManager = parameters.CreateRestrictedVeosSessionManager();
            applicationRootDirectory = new ApplicationRootDirectory(new DirectoryInfo(sessionManager.InstallationSet.RootDirectory));
            temporaryDirectory = new TemporaryDirectory(ProcessInfo.Instance, this, lazyEnvironmentAccessor.Value, isMultiInstanceProcess);
            string productFolder = Path.Combine(applicationVendor, product.DisplayName, product.ReleaseName);
            UserDocumentsDirectory = new SystemDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments, System.Environment.SpecialFolderOption.DoNotVerify), productFolder);
            UserSettingsDirectory = new SystemDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData, System.Environment.SpecialFolderOption.DoNotVerify), productFolder);
            GlobalUserSettingsDirectory = new GlobalUserSettingsDirectory(Directory.CreateDirectory(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData, System.Environment.SpecialFolderOption.DoNotVerify), applicationVendor, product.DisplayName)));
            LogDirectory = new DirectoryAccess(Directory.CreateDirectory(Path.GetDirectoryName(CentralLog.FilePath)));
        }
        #endregion Constructors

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
