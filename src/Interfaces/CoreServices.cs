using System;
using torneTec.Veos.Components.ApplicationCoreServices.Configuration;
using torneTec.Veos.Components.ApplicationCoreServices.Environment;

namespace torneTec.Veos.Components.ApplicationCoreServices.Interfaces
{
    /// <summary>
    /// Defines the access to the core services of the application: configuration, application information, environment
    /// and application services.
    /// </summary>
    public interface IApplicationCoreServices
    {
        /// <summary>
        /// Gets a value indicating whether the configuration is available.
        /// </summary>
        bool IsConfigurationAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the environment is available.
        /// </summary>
        bool IsEnvironmentAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the application information is available.
        /// </summary>
        bool IsApplicationInformationAvailable { get; }

        /// <summary>
        /// Gets a value indicating whether the application services are available.
        /// </summary>
        bool IsApplicationServicesAvailable { get; }

        /// <summary>
        /// Gets the configuration of the application.
        /// </summary>
        IConfiguration ApplicationConfiguration { get; }

        /// <summary>
        /// Gets the information about the application.
        /// </summary>
        IApplicationInformation ApplicationInformation { get; }

        /// <summary>
        /// Gets the environment of the application.
        /// </summary>
        IApplicationEnvironment ApplicationEnvironment { get; }

        /// <summary>
        /// Gets the application services.
        /// </summary>
        IApplicationServices ApplicationServices { get; }
    }

    /// <summary>
    /// Provides information about the current installation.
    /// </summary>
    public interface IInstallationInformation
    {
        /// <summary>
        /// Gets the current product.
        /// </summary>
        IProduct CurrentProduct { get; }

        /// <summary>
        /// Gets a <see cref="Guid" /> of the current installation set
        /// </summary>
        Guid InstallationSetId { get; }
    }

    /// <summary>
    /// Defines the update of the product access checks.
    /// </summary>
    public interface IProductAccessUpdateHandle
    {
        /// <summary>
        /// Gets the update interval of the product access checks.
        /// </summary>
        double UpdateInterval { get; }
    }
}

namespace torneTec.Veos.Components.ApplicationCoreServices
{
    using torneTec.Veos.Components.ApplicationCoreServices.ArchivesService;
    using torneTec.Veos.Components.ApplicationCoreServices.CryptographyService;
    using torneTec.Veos.Components.ApplicationCoreServices.ExtensionService;
    using torneTec.Veos.Components.ApplicationCoreServices.Help;
    using torneTec.Veos.Components.ApplicationCoreServices.LoggingService;
    using torneTec.Veos.Components.ApplicationCoreServices.Privileges;

    /// <summary>
    /// The <see cref="IApplicationServices"/> interface defines the set of high-level services like help or license management.
    /// </summary>
    public interface IApplicationServices
    {
        /// <summary>
        /// Gets the help accessor.
        /// </summary>
        IHelpAccessor HelpController { get; }

        /// <summary>
        /// Gets the cryptography service accessor.
        /// </summary>
        ICryptographyServiceAccessor CryptographyServiceAccessor { get; }

        /// <summary>
        /// Gets the log accessor.
        /// </summary>
        ILogAccessor LogController { get; }

        /// <summary>
        /// Gets the extension accessor.
        /// </summary>
        IExtensionAccessor ExtensionAccessor { get; }

        /// <summary>
        /// Gets the privilege accessor.
        /// </summary>
        IPrivilegeAccessor PrivilegeController { get; }

        /// <summary>
        /// Gets the encrypted archive service.
        /// </summary>
        IEncryptedArchiveService ArchiveAccessor { get; }
    }
}
